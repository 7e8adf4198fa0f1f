/*
 * Selects one of three file timestamps: atime, mtime or ctime.
 */
namespace Ionic
{
    enum WhichTime
    {
        atime,
        mtime,
        ctime
    }

}
