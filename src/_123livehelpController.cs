/*
 * Reads and writes _123livehelpInfo records through DataProvider and exposes them to the
 * platform's search and import/export features. The Get methods let CBO map data reader columns
 * onto _123livehelpInfo properties. Add and Update ignore records whose content is blank.
 * GetSearchItems and ExportModule both start from Get_123livehelps, and ImportModule feeds each
 * imported record back through Add_123livehelp.
 */
using System;
using System.Xml;
using DotNetNuke.Common;
using DotNetNuke.Entities.Modules;
using DotNetNuke.Common.Utilities;
using DotNetNuke.Services.Search;
using System.Collections.Generic;



namespace YourCompany.Modules._123livehelp
{
    /// <summary>
    /// The Controller class for the 123livehelp
    /// </summary>
    /// <remarks>
    /// </remarks>
    public class _123livehelpController: ISearchable, IPortable
    {
        #region ISearchable Members

        /// <summary>
        /// Returns every record of the given module as a list.
        /// </summary>
        public List<_123livehelpInfo> Get_123livehelps(int ModuleId)
        {
            return CBO.FillCollection<_123livehelpInfo>(DataProvider.Instance().Get_123livehelps(ModuleId));
        }

        public _123livehelpInfo Get_123livehelp(int ModuleId, int ItemId)
        {
            // FillObject maps a single row onto a new _123livehelpInfo; Page_Load treats a null
            // result as a missing item.
            return (_123livehelpInfo)CBO.FillObject(DataProvider.Instance().Get_123livehelp(ModuleId, ItemId), typeof(_123livehelpInfo));
        }

        public void Add_123livehelp(_123livehelpInfo obj_123livehelp)
        {
            //Add some control for content
            if (obj_123livehelp.Content.Trim() != "")
            {
                // Reached only when Content is non-blank; blank content is skipped without error,
                // and a null Content throws at Trim above.
                DataProvider.Instance().Add_123livehelp(obj_123livehelp.ModuleId, obj_123livehelp.Content, obj_123livehelp.CreatedByUser);
            }
         
 
         
        }

        public void Update_123livehelp(_123livehelpInfo obj_123livehelp)
        {
            //Add some control for content
            if (obj_123livehelp.Content.Trim() != "")
            {
                // Same blank-content check as Add; ItemId picks the row to change.
                DataProvider.Instance().Update_123livehelp(obj_123livehelp.ModuleId, obj_123livehelp.ItemId, obj_123livehelp.Content, obj_123livehelp.CreatedByUser);
            }
           
        }

        public void Delete_123livehelp(int ModuleId, int ItemId)
        {
            DataProvider.Instance().Delete_123livehelp(ModuleId, ItemId);
        }

        public SearchItemInfoCollection GetSearchItems(ModuleInfo ModInfo)
        {
            var SearchItemCollection = new SearchItemInfoCollection();
            List<_123livehelpInfo> _123livehelps = Get_123livehelps(ModInfo.ModuleID);

            foreach (_123livehelpInfo obj_123livehelp in _123livehelps)
            {
                // One search item is made per record; the content serves as both description and
                // body, the ItemId string is the key, and "ItemId=" plus the id is passed last,
                // for example "ItemId=7".
                var SearchItem = new SearchItemInfo(ModInfo.ModuleTitle, obj_123livehelp.Content, obj_123livehelp.CreatedByUser, obj_123livehelp.CreatedDate, ModInfo.ModuleID, obj_123livehelp.ItemId.ToString(), obj_123livehelp.Content, "ItemId=" + obj_123livehelp.ItemId.ToString());
                SearchItemCollection.Add(SearchItem);
            }

            return SearchItemCollection;
        }
        #endregion

        #region IPortable Members

        public string ExportModule(int ModuleID)
		{
			string strXML = "";

            List<_123livehelpInfo> _123livehelps = Get_123livehelps(ModuleID);
			// With no records, the export is an empty string rather than an empty wrapper element.
			if (_123livehelps.Count != 0)
			{
                strXML += "<_123livehelps>";
                foreach (_123livehelpInfo obj_123livehelp in _123livehelps)
				{
                    strXML += "<_123livehelp>";
					// XMLEncode escapes the stored settings markup, so <data> becomes &lt;data&gt;
					// and sits as text inside content.
					strXML += "<content>" + XmlUtils.XMLEncode(obj_123livehelp.Content) + "</content>";

                    strXML += "</_123livehelp>";
				}
                strXML += "</_123livehelps>";
			}
			return strXML;
		}

        public void ImportModule(int ModuleID, string Content, string Version, int UserId)
		{
            XmlNode xml_123livehelps = Globals.GetContent(Content, "_123livehelps");
            foreach (XmlNode xml_123livehelp in xml_123livehelps.SelectNodes("_123livehelp"))
			{
                _123livehelpInfo obj_123livehelp = new _123livehelpInfo();
				obj_123livehelp.ModuleId = ModuleID;
				// InnerText reverses that escaping and gives back the original settings markup.
				obj_123livehelp.Content = xml_123livehelp.SelectSingleNode("content").InnerText;

				obj_123livehelp.CreatedByUser = UserId;

				// Going through Add_123livehelp means empty imported contents are skipped; ItemId
				// is not set because adding does not use it.
				Add_123livehelp(obj_123livehelp);
			}
		}

        #endregion
    }
}
