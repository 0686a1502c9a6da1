/*
 * Defines the data access for module items, keyed by module id and item id, that concrete
 * providers implement. The provider is a single SqlDataProvider, created when the class is first
 * used and handed out by Instance().
 */
using System.Data;

namespace YourCompany.Modules._123livehelp
{
    /// <summary>
    /// The data access of the 123livehelp module
    /// </summary>
    public abstract class DataProvider
    {
        #region Shared/Static Methods

        /// <summary>
        /// Created once per application domain, so every Instance() call returns this same object
        /// and any state it holds is shared.
        /// </summary>
        private static DataProvider objProvider = new SqlDataProvider();

        /// <summary>
        /// The provider in use
        /// </summary>
        public static DataProvider Instance()
        {
            return objProvider;
        }

        #endregion

        #region Abstract methods

        public abstract IDataReader Get_123livehelps(int ModuleId);
        public abstract IDataReader Get_123livehelp(int ModuleId, int ItemId);
        public abstract void Add_123livehelp(int ModuleId, string Content, int UserId);
        public abstract void Update_123livehelp(int ModuleId, int ItemId, string Content, int UserId);
        public abstract void Delete_123livehelp(int ModuleId, int ItemId);

        #endregion
    }
}
