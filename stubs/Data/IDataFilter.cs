// Stand-in for Volo.Abp.Data's IDataFilter.
using System;

namespace Volo.Abp.Data
{
    public interface IDataFilter
    {
        /// <summary>
        /// Turns the filter off in the current async flow until the returned handle is disposed.
        /// </summary>
        IDisposable Disable<TFilter>() where TFilter : class;

        bool IsEnabled<TFilter>() where TFilter : class;
    }
}
