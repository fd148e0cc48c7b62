using System;

namespace CyreZo
{
	/// <summary>
	/// Base of every device plug-in: the host creates the plug-in, hands it its device through
	/// <c>Device</c>, then opens it.
	/// </summary>
	public abstract class DevicePlugin
	{
		protected HardwareDevice device;
		protected string pluginId;
		protected bool isReady;
		protected bool enabled;
		protected bool isCriticalActRunning;
		protected string profileName;
		protected Profile zmProfile;

		public HardwareDevice Device
		{
			get {return device;}
			set {device = value;}
		}

		public abstract bool OpenDevice();
		public abstract bool CloseDevice();
		public abstract bool PauseProcess();
		public abstract bool ResumeProcess();
		public abstract void RefreshDeviceData();
		public abstract event StateChangedDelegate DeviceInitialized;
	}

	public class HardwareDevice
	{
		public string Name { get; set; }
		public string DescriptiveName { get; set; }
		public string Driver { get; set; }
		public string Manufacturer { get; set; }
		public string Firmware { get; set; }
	}

	public class PCCardModem : HardwareDevice
	{
		public string IMEINo { get; set; }
	}
}
