/*
 * Pairs an HTTP verb with the permission name it requires. The parameterless constructor leaves
 * both values null until they are set.
 */
#region USING
#endregion

namespace RenlaLio.ApplicationObjects
{
	public class UserRightsPerClass
	{
        #region FIELDS
        public string HttpVerb { get; set; }
        public string RequiredPermission { get; set; }
        #endregion
        #region CONSTRUCTORS
        public UserRightsPerClass() { }
        public UserRightsPerClass(string httpVerb, string requiredPermission)  
        {
            this.HttpVerb = httpVerb;
			this.RequiredPermission = requiredPermission;
        }
        #endregion
	}
}
