/*
 * Result shape of a delete call; WebserviceHelper.DeleteItem returns a blank one, with
 * DeleteStatus false, when the service is unreachable.
 */
using ServiceStack.DataAnnotations;
using ServiceStack.ServiceInterface;
using System;

namespace KonsultApp.DataAccess
{
    [Authenticate]
    public class DeleteObject
    {
        public string ObjectType { get; set; }
        public string ObjectID { get; set; }
        public bool DeleteStatus { get; set; }
        public object Object { get; set; }

    }
}
