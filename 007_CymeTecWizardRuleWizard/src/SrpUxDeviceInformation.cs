/*
 * Classifies a drive letter as hot-plug, removable-media or non-removable by opening the volume
 * device through kernel32 and asking its driver for hot-plug data. GetDeviceType opens the volume,
 * builds the control code with CTL_CODE and reads the 8-byte reply into STORAGE_HOTPLUG_INFO. When
 * that request fails it passes the still-open handle to IsFloppyDrive, which asks for the disk
 * geometry and checks the media type. Each method allocates and frees its own unmanaged buffer,
 * while only GetDeviceType opens and closes the handle. Errors during probing become NonRemoveable
 * or false instead of being thrown.
 */
namespace CymeTec.Wizard.RuleWizard
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security;

    internal static class SrpUxDeviceInformation
    {
        /// <summary>
        /// Size of DISK_GEOMETRY: 8 (long) + 4 (enum) + 3 × 4 (uint) = 24 bytes; IsFloppyDrive uses
        /// the literal 0x18 with the same value.
        /// </summary>
        internal const int DISK_GEOMETRY_SIZE = 0x18;
        internal const int ERROR_BAD_UNIT = 20;
        internal const int ERROR_INSUFFICIENT_BUFFER = 0x7a;
        internal const int ERROR_INVALID_FUNCTION = 1;
        internal const int ERROR_INVALID_HANDLE = 6;
        internal const int ERROR_MORE_DATA = 0xea;
        internal const int ERROR_NOT_READY = 0x15;
        internal const int ERROR_NOT_SUPPORTED = 50;
        internal const int ERROR_SUCCESS = 0;
        internal const int ERROR_UNRECOGNIZED_VOLUME = 0x3ed;
        internal const int FILE_ANY_ACCESS = 0;
        internal const int FILE_ATTRIBUTE_NORMAL = 0x80;
        internal const int FILE_DEVICE_DISK = 7;
        internal const int FILE_DEVICE_MASS_STORAGE = 0x2d;
        /// <summary>
        /// The two IOCTL bases equal the FILE_DEVICE_DISK and FILE_DEVICE_MASS_STORAGE device
        /// types, and they supply the deviceType argument of CTL_CODE.
        /// </summary>
        internal const int IOCTL_DISK_BASE = 7;
        internal const int IOCTL_STORAGE_BASE = 0x2d;
        internal const string KERNEL32 = "kernel32.dll";
        internal const int METHOD_BUFFERED = 0;
        internal const int OPEN_EXISTING = 3;
        /// <summary>
        /// Size of STORAGE_HOTPLUG_INFO: a 4-byte int plus four single bytes; GetDeviceType uses
        /// the literal 8 with the same value.
        /// </summary>
        internal const int STORAGE_HOTPLUG_INFO_SIZE = 8;

        [DllImport("kernel32.dll", CharSet=CharSet.Auto, SetLastError=true)]
        internal static extern bool CloseHandle(IntPtr hHandle);
        /// <summary>
        /// Bound explicitly to the wide-character entry point, so device paths are passed as
        /// UTF-16.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint="CreateFileW", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall, ExactSpelling=true, SetLastError=true)]
        internal static extern IntPtr CreateFile(string fileName, int desiredAccess, int sharedMode, IntPtr securityAttributes, int creationDisposition, int flagsandAttributes, IntPtr templatFile);
        /// <summary>
        /// Output goes to a caller-allocated unmanaged buffer, and bytesReturned reports how much
        /// of it the driver filled.
        /// </summary>
        [DllImport("kernel32.dll", ExactSpelling=true, CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        internal static extern bool DeviceIoControl(IntPtr device, int ioControlCode, IntPtr inBuffer, int inBufferSize, IntPtr outBuffer, int outputBufferSize, out int bytesReturned, IntPtr ignore);
        [DllImport("kernel32", SetLastError=true)]
        private static extern int GetLastError();
        /// <summary>
        /// Used to clear each buffer from AllocHGlobal, which does not zero the memory it returns.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint="RtlZeroMemory")]
        internal static extern void ZeroMemory(IntPtr destination, int size);

        /// <summary>
        /// Packs the fields into one control code: device type in bits 16 and up, access in bits
        /// 14–15, function in bits 2–13 and method in bits 0–1. For example, CTL_CODE(0x2d, 0x305,
        /// 0, 0) = 0x2D0000 | 0xC14 = 0x2D0C14.
        /// </summary>
        internal static int CTL_CODE(int deviceType, int function, int method, int access)
        {
            return (((deviceType << 0x10) | (access << 14)) | (function << 2)) | method;
        }

        /// <summary>
        /// deviceLetter is the bare letter, because the code appends the colon itself, so "E" opens
        /// \\.\E:. Every failure, including a volume that cannot be opened, is reported as
        /// NonRemoveable.
        /// </summary>
        internal static DeviceType GetDeviceType(string deviceLetter)
        {
            StorageHotplugInfo info;
            IntPtr invalid = INVALID_HANDLE_VALUE;
            IntPtr allocHGlobal = IntPtr.Zero;
            DeviceType nonRemoveable = DeviceType.InvalidDevice;
            // Marker values that are overwritten from the driver reply before any field is read.
            info.Size = -1;
            info.MediaRemovable = 0xff;
            info.MediaHotplug = 0xff;
            info.DeviceHotplug = 0xff;
            info.WriteCacheEnableOverride = 0xff;
            try
            {
                // Opens the volume with access 0, share mode 0, creation disposition 3
                // (OPEN_EXISTING) and flags 0x80 (FILE_ATTRIBUTE_NORMAL).
                invalid = CreateFile(@"\\.\" + deviceLetter + @":", 0, 0, IntPtr.Zero, 3, 0x80, IntPtr.Zero);
                if (INVALID_HANDLE_VALUE == invalid)
                {
                    // The finally block still runs on this path, but it skips CloseHandle because
                    // the handle is INVALID_HANDLE_VALUE.
                    return DeviceType.NonRemoveable;
                }
                // 8 bytes, matching STORAGE_HOTPLUG_INFO_SIZE; the buffer is zeroed before the
                // driver writes into it.
                int size = 8;
                allocHGlobal = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
                ZeroMemory(allocHGlobal, size);
                int bytesReturned = 0;
                // Mass-storage base 0x2d with function 0x305, method 0 and access 0 gives
                // 0x2D0C14.
                int ioControlCode = CTL_CODE(0x2d, 0x305, 0, 0);
                // If the hot-plug request fails, the same open handle goes to the geometry check,
                // and a recognised floppy-type medium is reported as MediaRemoveable.
                if (!DeviceIoControl(invalid, ioControlCode, IntPtr.Zero, 0, allocHGlobal, size, out bytesReturned, IntPtr.Zero))
                {
                    if (IsFloppyDrive(invalid))
                    {
                        return DeviceType.MediaRemoveable;
                    }
                    return DeviceType.NonRemoveable;
                }
                // Reads the reply through the sequential layout of STORAGE_HOTPLUG_INFO: Size,
                // then the four flag bytes in order.
                STORAGE_HOTPLUG_INFO storage_hotplug_info = (STORAGE_HOTPLUG_INFO) System.Runtime.InteropServices.Marshal.PtrToStructure(allocHGlobal, typeof(STORAGE_HOTPLUG_INFO));
                info.Size = storage_hotplug_info.Size;
                info.MediaRemovable = storage_hotplug_info.MediaRemovable;
                info.MediaHotplug = storage_hotplug_info.MediaHotplug;
                info.DeviceHotplug = storage_hotplug_info.DeviceHotplug;
                info.WriteCacheEnableOverride = storage_hotplug_info.WriteCacheEnableOverride;
                // DeviceHotplug is tested before MediaRemovable, so a device that sets both is
                // reported as HotPlug. Only the exact value 1 counts as set.
                if (1 == info.DeviceHotplug)
                {
                    return DeviceType.HotPlug;
                }
                if (1 == info.MediaRemovable)
                {
                    return DeviceType.MediaRemoveable;
                }
                return DeviceType.NonRemoveable;
            }
            catch
            {
                nonRemoveable = DeviceType.NonRemoveable;
            }
            finally
            {
                // Runs after every return in the try block, so the buffer is freed and a valid
                // handle is closed on every path.
                if (allocHGlobal != IntPtr.Zero)
                {
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(allocHGlobal);
                    allocHGlobal = IntPtr.Zero;
                }
                if (invalid != INVALID_HANDLE_VALUE)
                {
                    CloseHandle(invalid);
                }
            }
            return nonRemoveable;
        }

        /// <summary>
        /// Uses a handle the caller owns and does not close it. Returns false for an invalid
        /// handle, a short reply or any exception.
        /// </summary>
        internal static bool IsFloppyDrive(IntPtr hVolume)
        {
            DiskGeometry geometry;
            IntPtr allocHGlobal = IntPtr.Zero;
            bool flag = false;
            // Marker values that are replaced only when the driver returns a full 24-byte reply.
            geometry.Cylinders = -1L;
            geometry.MediaType = (MEDIA_TYPE) (-1);
            geometry.TracksPerCylinder = uint.MaxValue;
            geometry.SectorsPerTrack = uint.MaxValue;
            geometry.BytesPerSector = uint.MaxValue;
            try
            {
                if (INVALID_HANDLE_VALUE == hVolume)
                {
                    return flag;
                }
                // 24 bytes, matching DISK_GEOMETRY_SIZE.
                int size = 0x18;
                allocHGlobal = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
                ZeroMemory(allocHGlobal, size);
                int bytesReturned = 0;
                // Disk base 7 with function 0x300 gives 0x70000 | 0xC00 = 0x70C00.
                int ioControlCode = CTL_CODE(7, 0x300, 0, 0);
                // The boolean result is not checked; success is judged only by bytesReturned.
                DeviceIoControl(hVolume, ioControlCode, IntPtr.Zero, 0, allocHGlobal, size, out bytesReturned, IntPtr.Zero);
                // Any reply other than exactly 24 bytes, including 0 from a failed call, returns
                // false.
                if (0x18 != bytesReturned)
                {
                    return flag;
                }
                DISK_GEOMETRY disk_geometry = (DISK_GEOMETRY) System.Runtime.InteropServices.Marshal.PtrToStructure(allocHGlobal, typeof(DISK_GEOMETRY));
                geometry.Cylinders = disk_geometry.Cylinders;
                geometry.MediaType = disk_geometry.MediaType;
                geometry.TracksPerCylinder = disk_geometry.TracksPerCylinder;
                geometry.SectorsPerTrack = disk_geometry.SectorsPerTrack;
                geometry.BytesPerSector = disk_geometry.BytesPerSector;
                // Unknown (0) and any value outside the enum give false. Every other named member,
                // RemovableMedia and FixedMedia included, gives true, so the result is true
                // exactly for values 1 through 25.
                switch (geometry.MediaType)
                {
                    case MEDIA_TYPE.Unknown:
                        flag = false;
                        break;

                    case MEDIA_TYPE.F5_1Pt2_512:
                        flag = true;
                        break;

                    case MEDIA_TYPE.F3_1Pt44_512:
                        flag = true;
                        break;

                    case MEDIA_TYPE.F3_2Pt88_512:
                        flag = true;
                        break;

                    case MEDIA_TYPE.F3_20Pt8_512:
                        flag = true;
                        break;

                    case MEDIA_TYPE.F3_720_512:
                        flag = true;
                        break;

                    case MEDIA_TYPE.F5_360_512:
                        flag = true;
                        break;

                    case MEDIA_TYPE.F5_320_512:
                        flag = true;
                        break;

                    case MEDIA_TYPE.F5_320_1024:
                        flag = true;
                        break;

                    case MEDIA_TYPE.F5_180_512:
                        flag = true;
                        break;

                    case MEDIA_TYPE.F5_160_512:
                        flag = true;
                        break;

                    case MEDIA_TYPE.RemovableMedia:
                        flag = true;
                        break;

                    case MEDIA_TYPE.FixedMedia:
                        flag = true;
                        break;

                    case MEDIA_TYPE.F3_120M_512:
                        flag = true;
                        break;

                    case MEDIA_TYPE.F3_640_512:
                        flag = true;
                        break;

                    case MEDIA_TYPE.F5_640_512:
                        flag = true;
                        break;

                    case MEDIA_TYPE.F5_720_512:
                        flag = true;
                        break;

                    case MEDIA_TYPE.F3_1Pt2_512:
                        flag = true;
                        break;

                    case MEDIA_TYPE.F3_1Pt23_1024:
                        flag = true;
                        break;

                    case MEDIA_TYPE.F5_1Pt23_1024:
                        flag = true;
                        break;

                    case MEDIA_TYPE.F3_128Mb_512:
                        flag = true;
                        break;

                    case MEDIA_TYPE.F3_230Mb_512:
                        flag = true;
                        break;

                    case MEDIA_TYPE.F8_256_128:
                        flag = true;
                        break;

                    case MEDIA_TYPE.F3_200Mb_512:
                        flag = true;
                        break;

                    case MEDIA_TYPE.F3_240M_512:
                        flag = true;
                        break;

                    case MEDIA_TYPE.F3_32M_512:
                        flag = true;
                        break;

                    default:
                        flag = false;
                        break;
                }
                return flag;
            }
            catch
            {
                flag = false;
            }
            finally
            {
                // Frees only the buffer; the volume handle stays open for GetDeviceType to close.
                if (allocHGlobal != IntPtr.Zero)
                {
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(allocHGlobal);
                    allocHGlobal = IntPtr.Zero;
                }
            }
            return flag;
        }

        /// <summary>
        /// The -1 handle that CreateFile returns on failure. Both methods compare against it before
        /// using or closing a handle.
        /// </summary>
        internal static readonly IntPtr INVALID_HANDLE_VALUE = ((IntPtr) (-1));

        /// <summary>
        /// Native layout for the geometry reply; fields must stay in this order and size so the
        /// total remains 24 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct DISK_GEOMETRY
        {
            internal long Cylinders;
            internal SrpUxDeviceInformation.MEDIA_TYPE MediaType;
            internal uint TracksPerCylinder;
            internal uint SectorsPerTrack;
            internal uint BytesPerSector;
        }

        /// <summary>
        /// Result of GetDeviceType.
        /// </summary>
        internal enum DeviceType
        {
            InvalidDevice,
            NonRemoveable,
            MediaRemoveable,
            HotPlug
        }

        /// <summary>
        /// Managed copy of the geometry reply, filled field by field from DISK_GEOMETRY.
        /// </summary>
        internal struct DiskGeometry
        {
            internal long Cylinders;
            internal SrpUxDeviceInformation.MEDIA_TYPE MediaType;
            internal uint TracksPerCylinder;
            internal uint SectorsPerTrack;
            internal uint BytesPerSector;
        }

        /// <summary>
        /// Members take the implicit values 0–25, and the driver's numeric media type is read
        /// straight into this enum. Reordering or inserting members would change which media
        /// IsFloppyDrive matches.
        /// </summary>
        internal enum MEDIA_TYPE
        {
            Unknown,
            F5_1Pt2_512,
            F3_1Pt44_512,
            F3_2Pt88_512,
            F3_20Pt8_512,
            F3_720_512,
            F5_360_512,
            F5_320_512,
            F5_320_1024,
            F5_180_512,
            F5_160_512,
            RemovableMedia,
            FixedMedia,
            F3_120M_512,
            F3_640_512,
            F5_640_512,
            F5_720_512,
            F3_1Pt2_512,
            F3_1Pt23_1024,
            F5_1Pt23_1024,
            F3_128Mb_512,
            F3_230Mb_512,
            F8_256_128,
            F3_200Mb_512,
            F3_240M_512,
            F3_32M_512
        }

        /// <summary>
        /// Native 8-byte hot-plug reply; C# structs default to sequential layout, so the field
        /// order must match the driver's.
        /// </summary>
        internal struct STORAGE_HOTPLUG_INFO
        {
            internal int Size;
            internal byte MediaRemovable;
            internal byte MediaHotplug;
            internal byte DeviceHotplug;
            internal byte WriteCacheEnableOverride;
        }

        /// <summary>
        /// Managed copy of the hot-plug reply that GetDeviceType tests.
        /// </summary>
        internal struct StorageHotplugInfo
        {
            public int Size;
            public byte MediaRemovable;
            public byte MediaHotplug;
            public byte DeviceHotplug;
            public byte WriteCacheEnableOverride;
        }
    }
}
