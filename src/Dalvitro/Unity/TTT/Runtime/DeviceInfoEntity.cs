/*
 * Abstract record describing the device the app runs on, filled in by each subclass's static
 * Create through protected setters. The base constructor measures the screen diagonal, so every
 * record has one before Create sets anything else. Both When methods dispatch on the record's
 * exact runtime type to one of four handlers. The nested SystemInfo struct stores a memory size
 * taken once from a factory and reads graphics, processor and system memory figures live from
 * Unity on each access.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	[Keep]
    public abstract class DeviceInfoEntity : ValueObject
	{
		private DeviceRuntime _runtime;
		private DeviceInfoEntity.SystemInfo _systemInfo;
		/// <summary>
		/// Backs deviceModel, despite the field name.
		/// </summary>
		private string _fullFactoryName;
		private float _screenDiagonal;
		/// <summary>
		/// Backs the os property.
		/// </summary>
		private string _osFamily;
		private string _factory;
		private string _modelName;
		private DeviceOS _deviceOS;
		private int _pixelDensity;
		private bool _isConnectedToInternet;
		private EFormFactor _type;

		protected DeviceInfoEntity()
		{
			// Combines Screen.width and Screen.height into a diagonal in pixels; for example, 1920
			// and 1080 give about 2203. It is read only once, at construction, so later resolution
			// changes do not update it.
			screenDiagonal = MathX.Sqrt(MathX.Pow(Screen.width, 2f) + MathX.Pow(Screen.height, 2f));
		}

		/// <summary>
		/// Dispatch uses exact type equality, so subclasses of the three named types do not match.
		/// Any other object goes to the unknown branch through a cast, so callers must pass an
		/// AndroidDevice, unity_editor, DeviceSalesable or unknown; other types make the cast throw
		/// InvalidCastException, and a null argument throws at GetType.
		/// </summary>
		[Keep]
		public static A When<A>(ValueObject that, Func<AndroidDevice, A> android, Func<unity_editor, A> desktop, Func<DeviceSalesable, A> iphone, Func<unknown, A> unknown)
		{
			Type type = that.GetType();
			if (type == typeof(AndroidDevice))
			{
				return android((AndroidDevice)that);
			}
			if (type == typeof(unity_editor))
			{
				return desktop((unity_editor)that);
			}
			if (type == typeof(DeviceSalesable))
			{
				return iphone((DeviceSalesable)that);
			}
			return unknown((unknown)that);
		}

		/// <summary>
		/// Same dispatch as the generic overload, but it runs exactly one action and returns
		/// nothing.
		/// </summary>
		[Keep]
		public static void When(ValueObject that, Action<AndroidDevice> android, Action<unity_editor> desktop, Action<DeviceSalesable> iphone, Action<unknown> unknown)
		{
			Type type = that.GetType();
			if (type == typeof(AndroidDevice))
			{
				android((AndroidDevice)that);
				return;
			}
			if (type == typeof(unity_editor))
			{
				desktop((unity_editor)that);
				return;
			}
			if (type == typeof(DeviceSalesable))
			{
				iphone((DeviceSalesable)that);
				return;
			}
			unknown((unknown)that);
		}

		[Keep]
		public DeviceRuntime runtime
		{
			get
			{
				return _runtime;
			}
			protected set
			{
				_runtime = value;
			}
		}

		[Keep]
		public DeviceInfoEntity.SystemInfo systemInfo
		{
			get
			{
				return _systemInfo;
			}
			protected set
			{
				_systemInfo = value;
			}
		}

		[Keep]
		public string deviceModel
		{
			get
			{
				return _fullFactoryName;
			}
			protected set
			{
				_fullFactoryName = value;
			}
		}

		[Keep]
		public float screenDiagonal
		{
			get
			{
				return _screenDiagonal;
			}
			// Only the base constructor assigns this, so subclasses cannot overwrite the measured
			// diagonal.
			private set
			{
				_screenDiagonal = value;
			}
		}

		[Keep]
		public string os
		{
			get
			{
				return _osFamily;
			}
			protected set
			{
				_osFamily = value;
			}
		}

		[Keep]
		public string factory
		{
			get
			{
				return _factory;
			}
			protected set
			{
				_factory = value;
			}
		}

		[Keep]
		public string modelName
		{
			get
			{
				return _modelName;
			}
			protected set
			{
				_modelName = value;
			}
		}

		[Keep]
		public DeviceOS deviceOS
		{
			get
			{
				return _deviceOS;
			}
			protected set
			{
				_deviceOS = value;
			}
		}

		[Keep]
		public int pixelDensity
		{
			get
			{
				return _pixelDensity;
			}
			protected set
			{
				_pixelDensity = value;
			}
		}

		[Keep]
		public bool isConnectedToInternet
		{
			get
			{
				return _isConnectedToInternet;
			}
			protected set
			{
				_isConnectedToInternet = value;
			}
		}

		[Keep]
		public EFormFactor type
		{
			get
			{
				return _type;
			}
			protected set
			{
				_type = value;
			}
		}

		/// <summary>
		/// Only memorySize is stored and comes from the factory; the other properties query
		/// UnityEngine.SystemInfo on every read, so they describe the running machine whatever
		/// factory was used. A default instance, as built by unknown.Create, reports memorySize 0
		/// but still returns live values for the rest.
		/// </summary>
		[Keep]
		public struct SystemInfo
		{
			private int _memorySize;

			[Keep]
			public SystemInfo(IDeviceInfoFactory fac)
			{
				// The struct must be fully assigned before its property setter can be called
				// inside the constructor, so it is zeroed first.
				this = default(DeviceInfoEntity.SystemInfo);
				memorySize = fac.memorySize();
			}

			[Keep]
			public int graphicMemorySize
			{
				get
				{
					return UnityEngine.SystemInfo.graphicsMemorySize;
				}
			}

			[Keep]
			public int graphicsShaderLevel
			{
				get
				{
					return UnityEngine.SystemInfo.graphicsShaderLevel;
				}
			}

			[Keep]
			public int memorySize
			{
				get
				{
					return _memorySize;
				}
				private set
				{
					_memorySize = value;
				}
			}

			[Keep]
			public int processorCount
			{
				get
				{
					return UnityEngine.SystemInfo.processorCount;
				}
			}

			[Keep]
			public int systemMemorySize
			{
				get
				{
					return UnityEngine.SystemInfo.systemMemorySize;
				}
			}
		}
	}
}
