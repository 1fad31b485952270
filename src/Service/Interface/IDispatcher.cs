/*
 * Contract for running an action through Invoke or BeginInvoke and checking thread access, marked
 * obsolete in favor of Shared.Threading.Interface.IDispatcher.
 */
using System;

namespace Shared.Service.Interface
{
    [Obsolete("Use Shared.Threading.Interface.IDispatcher instead.")]
    public interface IDispatcher
    {
        void Invoke(Action action);

        void BeginInvoke(Action action);

        bool CheckAccess();
    }
}
