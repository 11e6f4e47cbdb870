/*
 * Shows the Windows directory object picker and keeps what the user selected as four parallel
 * arrays: display names, ADs paths, UPNs and objectSid bytes. One index describes one chosen
 * object across all four. ShowDialog builds six scope descriptions filtered by PickerTypes and
 * places them, plus a request for the objectSid attribute, in COM task memory. It then runs the
 * picker, locks the returned selection list and passes it to ExtractNamesFromResult, which
 * replaces the arrays. The getters return those arrays. On Unix a stub picker fills them through
 * out parameters instead.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;

namespace CymeTec.Wizard.RuleWizard
{
    public class BrowseDSObjectsDialog : IDisposable
    {
        /// <summary>
        /// Each value is a distinct bit, so combinations such as Users | Groups (6) are tested bit
        /// by bit in InitializeDsopScopeInitInfo.
        /// </summary>
        [Flags]
        public enum PickerTypes
        {
            Users = 2,
            Groups = 4,
            WellKnownAccounts = 8,
            Computers = 1,
        }

        /// <summary>
        /// This value is passed unchanged to the picker as pwzTargetComputer.
        /// </summary>
        readonly private string computerName;

        /// <summary>
        /// The constructor starts these arrays empty, so the getters return empty arrays rather
        /// than null before a selection has been read.
        /// </summary>
        string[] selectedNames;
        string[] selectedAdsPaths;
        string[] selectedUpnNames;
        byte[][] selectedObjectSids;

        /// <summary>
        /// This is the only attribute requested from the picker. Its value for each selection
        /// becomes the matching entry of selectedObjectSids.
        /// </summary>
        readonly string objectSidAttributeName = "objectSid";

        public BrowseDSObjectsDialog() : this(String.Empty) { }
        public BrowseDSObjectsDialog(string computerName)
        {
            selectedNames = new string[0];
            selectedAdsPaths = new string[0];
            selectedUpnNames = new string[0];
            selectedObjectSids = new byte[0][];

            this.computerName = computerName;
        }

        /// <summary>
        /// There is nothing to release here, because ShowDialog frees its unmanaged memory in its
        /// own finally block.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// The list starts with an entry count, followed by the entries laid out one after another.
        /// The managed declaration names only the first two entry fields. The stride is therefore
        /// the offset of aDsSelection2 minus the offset of aDsSelection1. Entry n is read at base +
        /// offset of the first + stride × n. For example, if the first entry is at offset 8 and the
        /// second at offset 40, the stride is 32 and entry 2 is read at base + 72.
        /// </summary>
        void ExtractNamesFromResult(IntPtr unmanagedBuffer)
        {
            uint entries = (uint)Marshal.ReadInt32(unmanagedBuffer);

            NativeMethods.DS_SELECTION[] selections = new NativeMethods.DS_SELECTION[entries];

            long itemLoc = Marshal.OffsetOf(typeof(NativeMethods.DS_SELECTION_LIST), "aDsSelection1").ToInt64();
            long itemSize = Marshal.OffsetOf(typeof(NativeMethods.DS_SELECTION_LIST), "aDsSelection2").ToInt64() - itemLoc;

            for (int pos = 0; pos < entries; pos++)
            {
                IntPtr itemPtr = new IntPtr(unmanagedBuffer.ToInt64() + itemLoc + itemSize * pos);

                selections[pos] = (NativeMethods.DS_SELECTION)Marshal.PtrToStructure(itemPtr, (typeof(NativeMethods.DS_SELECTION)));
            }

            // cFetchedAttributes is read from its own field offset. When it equals 1, each entry's
            // pvarFetchedAttributes points to a VARIANT. That VARIANT is converted to a managed
            // object and cast to the SID byte array. Otherwise the SID slot is null.
            IntPtr fieldCountLoc = new IntPtr(unmanagedBuffer.ToInt64() + Marshal.OffsetOf(typeof(NativeMethods.DS_SELECTION_LIST), "cFetchedAttributes").ToInt64());
            uint fieldCount = (uint)Marshal.ReadInt32(fieldCountLoc);

            selectedNames = new string[selections.Length];
            selectedAdsPaths = new string[selections.Length];
            selectedUpnNames = new string[selections.Length];
            selectedObjectSids = new byte[selections.Length][];

            for (int pos = 0; pos < selections.Length; pos++)
            {
                selectedNames[pos] = selections[pos].pwzName;
                selectedAdsPaths[pos] = selections[pos].pwzADsPath;
                selectedUpnNames[pos] = selections[pos].pwzUPN;
                if (fieldCount == 1)
                {
                    selectedObjectSids[pos] = (byte[])Marshal.GetObjectForNativeVariant(selections[pos].pvarFetchedAttributes);
                }
                else
                {
                    selectedObjectSids[pos] = null;
                }
            }
        }

        public string[] GetSelectedAdsPaths()
        {
            return selectedAdsPaths;
        }

        public string[] GetSelectedNames()
        {
            return selectedNames;
        }

        public byte[][] GetSelectedObjectSids()
        {
            return selectedObjectSids;
        }

        public string[] GetSelectedUpnNames()
        {
            return selectedUpnNames;
        }

        /// <summary>
        /// Fills one scope entry. flType receives the scope types passed in. flScope always asks
        /// for WinNT-provider paths and the default user, group and computer filters, and adds
        /// STARTING_SCOPE when startScope is true. For each PickerTypes bit present, matching
        /// uplevel filters go into flBothModes and downlevel filters into flDownlevel. For example,
        /// Users | Groups gives USERS plus six group filters uplevel, and DOWNLEVEL_USER plus the
        /// local and global group filters downlevel. Without WellKnownAccounts, built-in groups are
        /// excluded downlevel.
        /// </summary>
        void InitializeDsopScopeInitInfo(ref NativeMethods.DSOP_SCOPE_INIT_INFO scopeInitInfo, PickerTypes pickerType, uint flags, bool startScope)
        {
            scopeInitInfo.cbSize = (uint)Marshal.SizeOf(typeof(NativeMethods.DSOP_SCOPE_INIT_INFO));

            scopeInitInfo.flType = flags;
            scopeInitInfo.flScope = (uint)(NativeMethods.DSOP_SCOPE_FLAG.WANT_PROVIDER_WINNT | NativeMethods.DSOP_SCOPE_FLAG.DEFAULT_FILTER_USERS | NativeMethods.DSOP_SCOPE_FLAG.DEFAULT_FILTER_GROUPS | NativeMethods.DSOP_SCOPE_FLAG.DEFAULT_FILTER_COMPUTERS);
            if (startScope)
                scopeInitInfo.flScope |= (uint)NativeMethods.DSOP_SCOPE_FLAG.STARTING_SCOPE;

            scopeInitInfo.flBothModes = 0;
            scopeInitInfo.flDownlevel = 0;
            if ((pickerType & PickerTypes.Computers) == PickerTypes.Computers)
            {
                scopeInitInfo.flBothModes |= (uint)NativeMethods.DSOP_FILTER_FLAG.COMPUTERS;
                scopeInitInfo.flDownlevel |= (uint)NativeMethods.DSOP_FILTER_FLAG.DOWNLEVEL_COMPUTERS;
            }

            if ((pickerType & PickerTypes.Users) == PickerTypes.Users)
            {
                scopeInitInfo.flBothModes |= (uint)NativeMethods.DSOP_FILTER_FLAG.USERS;
                scopeInitInfo.flDownlevel |= (uint)NativeMethods.DSOP_FILTER_FLAG.DOWNLEVEL_USER;
            }

            if ((pickerType & PickerTypes.Groups) == PickerTypes.Groups)
            {
                scopeInitInfo.flBothModes |= (uint)(NativeMethods.DSOP_FILTER_FLAG.GLOBAL_GROUPS_SE | NativeMethods.DSOP_FILTER_FLAG.GLOBAL_GROUPS_DL | NativeMethods.DSOP_FILTER_FLAG.UNIVERSAL_GROUPS_SE | NativeMethods.DSOP_FILTER_FLAG.UNIVERSAL_GROUPS_DL | NativeMethods.DSOP_FILTER_FLAG.DOMAIN_LOCAL_GROUPS_SE | NativeMethods.DSOP_FILTER_FLAG.DOMAIN_LOCAL_GROUPS_DL);
                scopeInitInfo.flDownlevel |= (uint)(NativeMethods.DSOP_FILTER_FLAG.DOWNLEVEL_LOCAL_GROUP | NativeMethods.DSOP_FILTER_FLAG.DOWNLEVEL_GLOBAL_GROUP);
            }

            if ((pickerType & PickerTypes.WellKnownAccounts) == PickerTypes.WellKnownAccounts)
            {
                scopeInitInfo.flBothModes |= (uint)(NativeMethods.DSOP_FILTER_FLAG.BUILTIN_GROUPS | NativeMethods.DSOP_FILTER_FLAG.WELL_KNOWN_PRINCIPALS);
                scopeInitInfo.flDownlevel |= (uint)NativeMethods.DSOP_FILTER_FLAG.DOWNLEVEL_ALL_WELLKNOWN_SIDS;
            }
            else
            {
                scopeInitInfo.flDownlevel |= (uint)NativeMethods.DSOP_FILTER_FLAG.DOWNLEVEL_EXCLUDE_BUILTIN_GROUPS;
            }

            // The remaining fields are cleared, so no mode-specific filter, domain controller or
            // ADs path is given for this scope.
            scopeInitInfo.flMixedModeOnly = 0;
            scopeInitInfo.flNativeModeOnly = 0;

            scopeInitInfo.pwzDcName = IntPtr.Zero;
            scopeInitInfo.pwzADsPath = IntPtr.Zero;

            scopeInitInfo.hr = 0;
        }

        /// <summary>
        /// Returns Cancel when the picker hands back no data object. Otherwise it returns OK unless
        /// an exception propagates, for example a Win32Exception when the selection memory cannot
        /// be locked.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner, PickerTypes pickerType, bool multipleSelect)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                return CymeTec.Stubs.DirectoryPicker.Show(owner, (int)pickerType, multipleSelect, out selectedNames, out selectedAdsPaths, out selectedUpnNames, out selectedObjectSids);
            DialogResult res = DialogResult.Cancel;

            IntPtr scopeInitPtr = IntPtr.Zero;
            IntPtr namePtr = IntPtr.Zero;
            IntPtr namePtrPtr = IntPtr.Zero;
            NativeMethods.STGMEDIUM stgmedium = new NativeMethods.STGMEDIUM();
            bool needUnlock = false;

            stgmedium.hGlobal = IntPtr.Zero;

            try
            {

                NativeMethods.DsopScopeInitInfoArray dsopScopeInitInfoArray = new NativeMethods.DsopScopeInitInfoArray();

                //
                // Get the scope init infos
                //
                dsopScopeInitInfoArray.scopeInitInfos = new NativeMethods.DSOP_SCOPE_INIT_INFO[6];

                // All six scopes share the same type filters. Only the joined-domain entry is
                // marked as the scope the picker opens on.
                InitializeDsopScopeInitInfo(ref dsopScopeInitInfoArray.scopeInitInfos[0], pickerType, (uint)(NativeMethods.DSOP_SCOPE_TYPE.UPLEVEL_JOINED_DOMAIN | NativeMethods.DSOP_SCOPE_TYPE.DOWNLEVEL_JOINED_DOMAIN), true);
                InitializeDsopScopeInitInfo(ref dsopScopeInitInfoArray.scopeInitInfos[1], pickerType, (uint)NativeMethods.DSOP_SCOPE_TYPE.TARGET_COMPUTER, false);
                InitializeDsopScopeInitInfo(ref dsopScopeInitInfoArray.scopeInitInfos[2], pickerType, (uint)NativeMethods.DSOP_SCOPE_TYPE.ENTERPRISE_DOMAIN, false);
                InitializeDsopScopeInitInfo(ref dsopScopeInitInfoArray.scopeInitInfos[3], pickerType, (uint)(NativeMethods.DSOP_SCOPE_TYPE.EXTERNAL_UPLEVEL_DOMAIN | NativeMethods.DSOP_SCOPE_TYPE.EXTERNAL_DOWNLEVEL_DOMAIN), false);
                InitializeDsopScopeInitInfo(ref dsopScopeInitInfoArray.scopeInitInfos[4], pickerType, (uint)NativeMethods.DSOP_SCOPE_TYPE.GLOBAL_CATALOG, false);
                InitializeDsopScopeInitInfo(ref dsopScopeInitInfoArray.scopeInitInfos[5], pickerType, (uint)NativeMethods.DSOP_SCOPE_TYPE.WORKGROUP, false);

                //
                // Marshal the scope init infos to get an IntPtr to pass
                //
                scopeInitPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(NativeMethods.DSOP_SCOPE_INIT_INFO)) * dsopScopeInitInfoArray.scopeInitInfos.Length);
                // The buffer size is the entry size times the length of scopeInitInfos.
                // StructureToPtr writes the wrapper's entries into that buffer.
                Marshal.StructureToPtr(dsopScopeInitInfoArray, scopeInitPtr, false);

                // The attribute-name list is a Unicode copy of the attribute name plus a
                // one-element pointer array that points to it. This matches cAttributesToFetch = 1
                // below.
                namePtr = Marshal.StringToCoTaskMemUni(objectSidAttributeName);

                namePtrPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(IntPtr)));
                Marshal.WriteIntPtr(namePtrPtr, namePtr);

                NativeMethods.DSOP_INIT_INFO initInfo = new NativeMethods.DSOP_INIT_INFO();
                initInfo.cbSize = (uint)Marshal.SizeOf(typeof(NativeMethods.DSOP_INIT_INFO));

                initInfo.pwzTargetComputer = computerName;
                initInfo.cDsScopeInfos = (uint)dsopScopeInitInfoArray.scopeInitInfos.Length;
                initInfo.aDsScopeInfos = scopeInitPtr;

                // A multipleSelect of false passes 0, so no options are set.
                initInfo.flOptions = (uint)(multipleSelect ? 1 : 0);

                initInfo.cAttributesToFetch = 1;
                initInfo.apwzAttributeNames = namePtrPtr;

                NativeMethods.IDsObjectPicker dsObjectPicker = (NativeMethods.IDsObjectPicker)new NativeMethods.DsObjectPicker();

                //
                // Initialize it
                //
                dsObjectPicker.Initialize(ref initInfo);

                //
                // Invoke the dialog
                //
                NativeMethods.IDataObject dataObject;
                // A null owner opens the picker with no parent window.
                if (owner != null)
                {
                    dsObjectPicker.InvokeDialog(owner.Handle, out dataObject);
                }
                else
                {
                    dsObjectPicker.InvokeDialog(IntPtr.Zero, out dataObject);
                }
                // The finally block still frees the buffers. The selection arrays keep whatever
                // they held before.
                if (dataObject == null)
                {
                    return res;
                }
                NativeMethods.FORMATETC formatEtc = new NativeMethods.FORMATETC();

                // This requests the selection list in its registered clipboard format, as content
                // in global memory.
                formatEtc.cfFormat = DataFormats.GetFormat("CFSTR_DSOP_DS_SELECTION_LIST").Id;
                formatEtc.ptd = IntPtr.Zero;
                formatEtc.dwAspect = (uint)NativeMethods.DVASPECT.CONTENT;
                formatEtc.lindex = -1;
                formatEtc.tymed = (uint)NativeMethods.TYMED.HGLOBAL;

                dataObject.GetData(ref formatEtc, out stgmedium);

                //
                // If we got data, extract it
                //
                if (stgmedium.tymed == (uint)NativeMethods.TYMED.HGLOBAL)
                {
                    // The last error is read straight after the lock so that a null pointer is
                    // reported with that code. needUnlock is set only after a successful lock, so
                    // the finally block unlocks only memory that was actually locked.
                    IntPtr selectionList = NativeMethods.GlobalLock(stgmedium.hGlobal);
                    int errno = Marshal.GetLastWin32Error();

                    if (selectionList == IntPtr.Zero)
                    {
                        throw new Win32Exception(errno);
                    }

                    needUnlock = true;
                    ExtractNamesFromResult(selectionList);
                }

                // This is reached even when the medium was not global memory. In that case the
                // result is OK and the arrays are left unchanged.
                res = DialogResult.OK;
            }
            finally
            {
                //
                // Cleanup
                //
                if (needUnlock)
                {
                    // GlobalUnlock also returns 0 when the lock count drops to zero, so only a
                    // nonzero last error is treated as a failure.
                    if (NativeMethods.GlobalUnlock(stgmedium.hGlobal) == 0)
                    {
                        int errno = Marshal.GetLastWin32Error();

                        if (errno != 0)
                        {
                            throw new Win32Exception(errno);
                        }
                    }
                }

                if (stgmedium.hGlobal != IntPtr.Zero)
                {
                    NativeMethods.ReleaseStgMedium(ref stgmedium);
                }

                if (scopeInitPtr != IntPtr.Zero)
                {
                    // DestroyStructure frees any memory the marshaller allocated for the scope
                    // fields, then the buffer itself is released.
                    Marshal.DestroyStructure(scopeInitPtr, typeof(NativeMethods.DsopScopeInitInfoArray));
                    Marshal.FreeCoTaskMem(scopeInitPtr);
                }

                // The pointer array is freed before the string it points to. Both were allocated
                // from COM task memory.
                if (namePtrPtr != IntPtr.Zero)
                {
                    Marshal.FreeCoTaskMem(namePtrPtr);
                }

                if (namePtr != IntPtr.Zero)
                {
                    Marshal.FreeCoTaskMem(namePtr);
                }
            }

            return res;
        }

        /// <summary>
        /// Offers computers only. The result is read through the same getters.
        /// </summary>
        public DialogResult ShowPickComputerDialog(IWin32Window owner, bool multipleSelect)
        {
            return ShowDialog(owner, PickerTypes.Computers, multipleSelect);
        }

        public DialogResult ShowPickUserDialog(IWin32Window owner, bool multipleSelect)
        {
            // Users, groups and well-known accounts are offered.
            return ShowDialog(owner, PickerTypes.Users | PickerTypes.Groups | PickerTypes.WellKnownAccounts, multipleSelect);
        }
    }
}
