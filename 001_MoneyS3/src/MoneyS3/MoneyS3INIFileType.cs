/*
 * Two file kinds, INI and DAT, with int values 0 and 1.
 */
using System.Web;

namespace MoneyS3 {
    enum MoneyS3INIFileType:int {
        INI,
        DAT
    }
}
