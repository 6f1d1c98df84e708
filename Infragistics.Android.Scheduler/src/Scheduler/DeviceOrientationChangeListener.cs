using System;

namespace Infragistics.Controls.Scheduler
{
    /// <summary>
    /// Would tell a SchedulerView of device orientation changes; the view only disposes it, and no
    /// code here creates one, so there is nothing to listen to or release.
    /// </summary>
    internal class DeviceOrientationChangeListener : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
