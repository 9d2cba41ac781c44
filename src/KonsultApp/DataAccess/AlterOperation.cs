/*
 * Kinds of data change, numbered from 1, so 0 matches none of them.
 */
#region USING
#endregion

namespace KonsultApp.DataAccess
{
    public enum AlterOperation
    {
            Insert = 1,
            Update = 2,
            Delete = 3
    }
}
