/*
 * Extension methods that pass a COM object to a caller's action or function and then release it
 * with Marshal.ReleaseComObject, whether the delegate returns or throws.
 */
using System;
using System.Runtime.InteropServices;

namespace Rentadex.Bellelor.Office.InterOp
{
    public static class UseComResourceFunctions
    {
        public static void Use<T>(this T comResource, Action<T> usageAction)
        {
            try
            {
                usageAction(comResource);
            }
            catch
            {
                throw;
            }
            finally
            {
                // The caller must not use comResource after Use returns, because it has been
                // released here.
                Marshal.ReleaseComObject(comResource);
            }
        }

        public static TResult Use<T, TResult>(this T comResource, Func<T, TResult> usageFunction)
        {
            try
            {
                // The result is computed before the finally block releases comResource.
                return usageFunction(comResource);
            }
            catch
            {
                throw;
            }
            finally
            {
                Marshal.ReleaseComObject(comResource);
            }
        }
    }
}
