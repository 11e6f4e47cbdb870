// Stands in for the Windows Installer API (msi.dll: MsiEnumProducts, MsiGetProductInfo,
// MsiEnumPatches, MsiGetPatchInfoEx, MsiOpenDatabase, MsiDatabaseOpenView, MsiViewExecute,
// MsiViewFetch, MsiRecordGetString, MsiCloseHandle, MsiViewClose) that the MSI browse tree (005)
// calls through MsiWrapper. This system has no Windows Installer database: no product is
// installed, so enumeration ends at once and no package opens.
using System;
using System.Text;

namespace CymeTec.Common
{
	internal static class MsiWrapper
	{
		private const int ERROR_OPEN_FAILED = 110;
		private const int ERROR_INVALID_HANDLE = 6;
		private const int ERROR_NO_MORE_ITEMS = 259;

		public static int EnumProducts(int index, StringBuilder productCode)
		{
			return ERROR_NO_MORE_ITEMS;
		}

		public static string GetPropertyProduct(string productCode, string property)
		{
			return "";
		}

		public static int EnumPatches(string productCode, int index, StringBuilder patchCode, StringBuilder transforms, ref int transformsLength)
		{
			return ERROR_NO_MORE_ITEMS;
		}

		public static string GetPropertyPatch(string patchCode, string productCode, string property)
		{
			return "";
		}

		public static int OpenDatabase(string path, IntPtr persist, out IntPtr hDatabase)
		{
			hDatabase = IntPtr.Zero;
			return ERROR_OPEN_FAILED;
		}

		public static int DatabaseOpenView(IntPtr hDatabase, string query, out IntPtr hView)
		{
			hView = IntPtr.Zero;
			return ERROR_INVALID_HANDLE;
		}

		public static int ViewExecute(IntPtr hView, IntPtr hRecord)
		{
			return ERROR_INVALID_HANDLE;
		}

		public static int ViewFetch(IntPtr hView, out IntPtr hRecord)
		{
			hRecord = IntPtr.Zero;
			return ERROR_NO_MORE_ITEMS;
		}

		public static string GetPropertyComponent(IntPtr hRecord, int field)
		{
			return "";
		}

		public static int CloseHandle(IntPtr handle)
		{
			return 0;
		}

		public static int ViewClose(IntPtr hView)
		{
			return 0;
		}
	}
}
