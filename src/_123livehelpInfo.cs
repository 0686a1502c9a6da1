/*
 * Holds one record as it passes between the edit control, the controller and CBO, which fills
 * properties by matching their names to data reader columns. It does no validation. ItemId
 * defaults to 0 rather than Null.NullInteger, so callers that care set it explicitly.
 */
using System;

namespace YourCompany.Modules._123livehelp
{
    /// <summary>
    /// The _123livehelpInfo class is used to store _123livehelp information
    /// </summary>
    /// <remarks>
    /// </remarks>
    public class _123livehelpInfo
    {
        #region  Private Members
        private int _ModuleId;
        private int _ItemId;
        private string _Content;
        private int _CreatedByUser;
        private DateTime _CreatedDate;
        private string _CreatedByUserName;
        #endregion

        #region  Constructors

        public _123livehelpInfo()
        {
        }

        #endregion
        #region  Public Properties

        public int ModuleId
        {
            get { return _ModuleId; }
            set { _ModuleId = value; }
        }

        public int ItemId
        {
            get { return _ItemId; }
            set { _ItemId = value; }
        }

        public string Content
        {
            get { return _Content; }
            set { _Content = value; }
        }

        /// <summary>
        /// Holds a user id, set from UserId on save or import.
        /// </summary>
        public int CreatedByUser
        {
            get { return _CreatedByUser; }
            set { _CreatedByUser = value; }
        }

        public DateTime CreatedDate
        {
            get { return _CreatedDate; }
            set { _CreatedDate = value; }
        }

        /// <summary>
        /// Filled only when a record is read back from the data layer; Add and Update never pass
        /// it, and the edit control shows it in the audit control.
        /// </summary>
        public string CreatedByUserName
        {
            get { return _CreatedByUserName; }
            set { _CreatedByUserName = value; }
        }

        #endregion
    }
}
