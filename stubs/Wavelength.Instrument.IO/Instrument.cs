// Stand-in for the instrument maker's I/O library, which no registry serves: it simulates the device
// in process and opens no USB or network link. Only the members that QCA calls are here.
using System;

namespace Wavelength.Instrument.IO
{
    /// <summary>
    /// A link to one instrument, opened through a controller type (USB or Ethernet).
    /// </summary>
    public class Instrument
    {
        public enum EndCodeEnum
        {
            IO_SUCCESS,
            IO_INVALID_RESOURCE,
            IO_NOT_OPEN,
            IO_RESERVED,
            IO_ERROR
        }

        /// <summary>
        /// Guards the simulated device: the program's poll thread reads while its UI thread writes.
        /// </summary>
        protected readonly object m_Lock = new object();
        private bool m_IsOpen;
        private string m_ControllerName = string.Empty;

        public EndCodeEnum LastEndCode { get; protected set; }

        public bool IsOpen
        {
            get { lock (m_Lock) return m_IsOpen; }
        }

        public string ControllerName
        {
            get { lock (m_Lock) return m_ControllerName; }
        }

        public string Model { get { return "Simulated QCL"; } }
        public string Serial { get { return "SIM-00001"; } }
        public string Version { get { return "1.0.0"; } }

        /// <summary>
        /// Calibration date as hex digits, year-month-day: 0x20260801 is 2026-08-01.
        /// </summary>
        public uint LastCalDate { get { return 0x20260801; } }

        /// <summary>
        /// Opens the simulated unit at the given resource; an empty resource names no unit.
        /// </summary>
        public bool Open<T>(string resourcePath) where T : Controller, new()
        {
            lock (m_Lock)
            {
                if (string.IsNullOrWhiteSpace(resourcePath))
                {
                    LastEndCode = EndCodeEnum.IO_INVALID_RESOURCE;
                    return false;
                }
                m_ControllerName = new T().Name;
                m_IsOpen = true;
                LastEndCode = EndCodeEnum.IO_SUCCESS;
                return true;
            }
        }

        public virtual void Close()
        {
            lock (m_Lock)
                m_IsOpen = false;
        }
    }

    /// <summary>
    /// The bus an instrument is opened on.
    /// </summary>
    public abstract class Controller
    {
        public abstract string Name { get; }
    }

    public class USBController : Controller
    {
        public override string Name { get { return "USB"; } }
    }

    public class NetController : Controller
    {
        public override string Name { get { return "Ethernet"; } }
    }
}
