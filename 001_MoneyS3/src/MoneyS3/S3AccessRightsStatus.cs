/*
 * Access levels None, ReadOnly and FullAccess with explicit values 0, 1 and 2.
 */
using System.Web;

namespace MoneyS3
{
    enum S3AccessRightsStatus : int
    {
        None=0,
        ReadOnly = 1,
        FullAccess = 2
    }
}
