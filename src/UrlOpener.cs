/*
 * Static helper with one method; any exception other than Win32Exception, or a failure of the
 * xdg-open retry, reaches the caller.
 */
using System.ComponentModel;
using System.Diagnostics;

namespace ComiketCircleCheckListTwitterLink
{
    class UrlOpener
    {
        //URLをブラウザで開く。MonoではProcess.Start(url)がWin32Exceptionになるので、そのときはxdg-openに渡す
        public static void Open(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch (Win32Exception)
            {
                Process.Start("xdg-open", url);
            }
        }
    }
}
