/*
 * Exception type whose constructor taking an inner exception wraps it under a fixed failure
 * message; the parameterless constructor sets nothing.
 */
using System;
using Windows.Storage;
using Windows.UI.Xaml.Controls;

namespace BrileRen.UAP.Toutiao.Common
{
    public class SuspensionManagerException : Exception
    {
        public SuspensionManagerException()
        {
        }

        public SuspensionManagerException(Exception e)
            : base("SuspensionManager failed", e)
        {
        }
    }
}
