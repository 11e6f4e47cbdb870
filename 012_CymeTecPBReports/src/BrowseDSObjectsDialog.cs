/*
 * Wraps the native directory object picker dialog so callers can choose computers, users or groups
 * and then read back names, ADsPaths, UPNs and objectSid values. ShowDialog builds six scope
 * descriptions and a one-entry attribute list in COM task memory, then initializes and shows the
 * picker. It reads the selection list out of the returned global memory block through
 * ExtractNamesFromResult, which replaces four parallel arrays. The Get methods return those
 * arrays, so they reflect a selection only after ShowDialog returns OK; before any selection they
 * are empty, and after a cancel they keep earlier results. On Unix a separate picker fills the
 * same arrays through out parameters.
 */
using System;
using System.IO;
using System.Management;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.ComponentModel;

namespace CymeTec.PBReports
{
    /// <summary>
    /// Class BrowseDSObjectsDialog is the main class used to show the Native Directory Services Object picker.
    /// This class has the capability to show the User picker,Group picker,Computer picker.
    /// The utility classes that encapsulates all the COM implementation fro DSopuser,DSopComputer and DSopGroup are used through Interop.
    /// </summary>
    public class BrowseDSObjectsDialog : IDisposable
    {
        /// <summary>
        /// Attribute requested from the picker for each selected object; its fetched value ends up
        /// as the byte array in selectedObjectSids.
        /// </summary>
        private const string objectSidAttributeName = "objectSid";

        /// <summary>
        /// Passed to the picker as pwzTargetComputer; the parameterless constructor supplies an
        /// empty string.
        /// </summary>
        private readonly string computerName;        

        /// <summary>
        /// Parallel arrays: index i in each describes the same selected object, and all four are
        /// replaced together by ExtractNamesFromResult.
        /// </summary>
        private string[] selectedNames;
        private string[] selectedAdsPaths;
        private string[] selectedUpnNames;
        private byte[][] selectedObjectSids;

        public BrowseDSObjectsDialog()
            : this(string.Empty)
        {
        }

        /// <summary>
        /// Starts every result array at zero length rather than null, so the getters can be called
        /// before any dialog is shown.
        /// </summary>
        public BrowseDSObjectsDialog(string computerName)
        {
            selectedNames = new string[0];
            selectedAdsPaths = new string[0];
            selectedUpnNames = new string[0];
            selectedObjectSids = new byte[0][];

            this.computerName = computerName;           
        }       

        /// <summary>
        /// Nothing to release here, because ShowDialog frees all unmanaged memory it allocates
        /// before it returns.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Parses a DS_SELECTION_LIST block: a 32-bit item count at the start, a fetched-attribute
        /// count, and an inline array of DS_SELECTION entries.
        /// </summary>
        private void ExtractNamesFromResult(IntPtr unmanagedBuffer)
        {
            uint sidCount = (uint)Marshal.ReadInt32(unmanagedBuffer); //XP,W2K3 and above values.

            NativeMethods.DS_SELECTION[] dsSelectionArray = new NativeMethods.DS_SELECTION[sidCount];
            // The first element's offset comes from aDsSelection1, and the element stride is the
            // distance to aDsSelection2, so any padding is included. For example, if the offsets
            // were 8 and 48, element i would be read at 8 + 40 * i.
            long sizeOfDsSelection = Marshal.OffsetOf(typeof(NativeMethods.DS_SELECTION_LIST), "aDsSelection1").ToInt64();
            long sizeOfSelElement = (Marshal.OffsetOf(typeof(NativeMethods.DS_SELECTION_LIST), "aDsSelection2").ToInt64() - sizeOfDsSelection);

            for (int i = 0; i < sidCount; i++)
            {
                IntPtr dsSelBuffer = new IntPtr(unmanagedBuffer.ToInt64() + sizeOfDsSelection + sizeOfSelElement * i);
                dsSelectionArray[i] = (NativeMethods.DS_SELECTION)Marshal.PtrToStructure(dsSelBuffer, typeof(NativeMethods.DS_SELECTION));
            }

            // cFetchedAttributes is read at its own field offset within the same block.
            IntPtr fetchedAttribsBuffer = new IntPtr(unmanagedBuffer.ToInt64() + (Marshal.OffsetOf(typeof(NativeMethods.DS_SELECTION_LIST), "cFetchedAttributes").ToInt64()));
            uint fetchedAttribsCount = (uint)Marshal.ReadInt32(fetchedAttribsBuffer);        

            selectedNames = new String[dsSelectionArray.Length];
            selectedAdsPaths = new String[dsSelectionArray.Length];
            selectedUpnNames = new String[dsSelectionArray.Length];
            selectedObjectSids = new byte[dsSelectionArray.Length][];

            for (int i = 0; i < dsSelectionArray.Length; i++)
            {
                selectedNames[i] = dsSelectionArray[i].pwzName;
                selectedAdsPaths[i] = dsSelectionArray[i].pwzADsPath;
                selectedUpnNames[i] = dsSelectionArray[i].pwzUPN;
                // The variant is converted to a byte array only when exactly one attribute was
                // fetched, which matches the single objectSid request; otherwise that entry is
                // null.
                if (fetchedAttribsCount == 1)
                {
                    selectedObjectSids[i] = (byte[])Marshal.GetObjectForNativeVariant(dsSelectionArray[i].pvarFetchedAttributes);
                }
                else
                {
                    selectedObjectSids[i] = null;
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
        /// Values are bit flags and can be combined; ShowPickGroupDialog passes Groups together
        /// with WellKnownAccounts.
        /// </summary>
        [Flags]
        public enum PickerTypes
        {
            Computers = 0x1,
            Users = 0x2,
            Groups = 0x4,
            WellKnownAccounts = 0x8
        }
                
        /// <summary>
        /// Fills one scope entry. flType selects the scope kind, startScope marks the scope the
        /// dialog opens on, and the picker bits choose which filters go into flBothModes and
        /// flDownlevel.
        /// </summary>
        private void InitializeDsopScopeInitInfo(ref NativeMethods.DSOP_SCOPE_INIT_INFO scopeInitInfo, PickerTypes pickerType, uint flags, bool startScope)
        {
            scopeInitInfo.cbSize = (uint)Marshal.SizeOf(typeof(NativeMethods.DSOP_SCOPE_INIT_INFO));
            
            scopeInitInfo.flType = flags;
            scopeInitInfo.flScope = 0x1C2u;

            if (startScope)
                scopeInitInfo.flScope |= NativeValues.DSOP_SCOPE_FLAG_STARTING_SCOPE;
            scopeInitInfo.flBothModes = 0;
            scopeInitInfo.flDownlevel = 0;
            // Each picker bit ORs in its own filters, so combined picker types accumulate their
            // filters.
            if ((pickerType & PickerTypes.Computers) == PickerTypes.Computers)
            {
                scopeInitInfo.flBothModes |= NativeValues.DSOP_FILTER_COMPUTERS; //Computer Accounts.
                scopeInitInfo.flDownlevel |= NativeValues.DSOP_DOWNLEVEL_FILTER_COMPUTERS; //Computer Accounts.
            }
            if ((pickerType & PickerTypes.Users) == PickerTypes.Users)
            {
                scopeInitInfo.flBothModes |= NativeValues.DSOP_FILTER_USERS; //user objects.
                scopeInitInfo.flDownlevel |= NativeValues.DSOP_DOWNLEVEL_FILTER_USERS; //User accounts.
            }
            if ((pickerType & PickerTypes.Groups) == PickerTypes.Groups)
            {
                scopeInitInfo.flBothModes |= 0x3F0u;
                scopeInitInfo.flDownlevel |= 0x80000006u;
            }
            // Because of the else branch, every call adds exactly one of two downlevel flag sets,
            // chosen by the WellKnownAccounts bit.
            if ((pickerType & PickerTypes.WellKnownAccounts) == PickerTypes.WellKnownAccounts)
            {
                scopeInitInfo.flBothModes |= 0xCu;
                scopeInitInfo.flDownlevel |= 0x80020000u;
            }
            else
            {
                scopeInitInfo.flDownlevel |= 0x80008000u;
            }
            scopeInitInfo.flMixedModeOnly = 0;
            scopeInitInfo.flNativeModeOnly = 0;
            // A null DC name, a null path and a zero hr leave the entry with no preset location.
            scopeInitInfo.pwzDcName = (IntPtr)0;
            scopeInitInfo.pwzADsPath = (IntPtr)0;
            scopeInitInfo.hr = 0;
        }

        /// <summary>
        /// Use this method to show the Native Directory Services Picker.
        /// This method calls IDsObjectPicker::Initialize() and  IDsObjectPicker::InvokDialog().
        /// </summary>
        /// <param name="owner">Parent window.This would cany the Ownsership of the
        /// native dialog.Usually thi will be the parent window of the managed Directory Services Picker caller.</param>
        /// <param name="pickerType">member of type PickerTypes to indicate the type of  to be shown.</param>
        /// <param name="multipleSelect">boolean value is set to true for multiple select of objects in the picker.</param>
        /// <returns>Returns DialogResult.OK if objects are sucessfully picked,else returns DialogResult.Cancel.</returns>
        public DialogResult ShowDialog(IWin32Window owner, PickerTypes pickerType, bool multipleSelect)
        {
            // The native picker is not used on Unix; the result and all four arrays come from the
            // separate picker.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                return CymeTec.Stubs.DirectoryPicker.Show(owner, (int)pickerType, multipleSelect, out selectedNames, out selectedAdsPaths, out selectedUpnNames, out selectedObjectSids);
            DialogResult retVal = DialogResult.Cancel;
            // Every buffer starts at zero so the finally block can tell which ones were allocated
            // before any exception.
            IntPtr unmngInitLst = IntPtr.Zero,sidAttribNameOut= IntPtr.Zero, attrListPtr =IntPtr.Zero;
            NativeMethods.STGMEDIUM medium = new NativeMethods.STGMEDIUM();
            medium.hGlobal = IntPtr.Zero;
            // Set only after GlobalLock succeeds, so the finally block unlocks only a block that
            // was actually locked.
            bool gLockSuccess = false;
                     
            try
            {
                NativeMethods.DsopScopeInitInfoArray dsopInitInfoArr = new NativeMethods.DsopScopeInitInfoArray();
                // The six scopes differ only in flType, and only entry 0 is the starting scope.
                // The array length later sets both the buffer size and cDsScopeInfos, which keeps
                // them in step.
                dsopInitInfoArr.scopeInitInfos = new NativeMethods.DSOP_SCOPE_INIT_INFO[6];
                InitializeDsopScopeInitInfo(ref dsopInitInfoArr.scopeInitInfos[0], pickerType,
                    0x6u, true);

                InitializeDsopScopeInitInfo(ref dsopInitInfoArr.scopeInitInfos[1], pickerType, 
                    0x1u,false);
                InitializeDsopScopeInitInfo(ref dsopInitInfoArr.scopeInitInfos[2], pickerType,
                    0x8u,false);
                InitializeDsopScopeInitInfo(ref dsopInitInfoArr.scopeInitInfos[3], pickerType, 
                    0x60u,false);

                InitializeDsopScopeInitInfo(ref dsopInitInfoArr.scopeInitInfos[4], pickerType, 
                    0x10u,false);
                InitializeDsopScopeInitInfo(ref dsopInitInfoArr.scopeInitInfos[5], pickerType,
                    0x80u,false);

                int scopeInfoLen = Marshal.SizeOf(typeof(NativeMethods.DSOP_SCOPE_INIT_INFO)) * dsopInitInfoArr.scopeInitInfos.Length;
                // Freed in the finally block by DestroyStructure followed by FreeCoTaskMem.
                unmngInitLst = Marshal.AllocCoTaskMem(scopeInfoLen);
                Marshal.StructureToPtr(dsopInitInfoArr, unmngInitLst, false);
                // Builds a one-element array holding a pointer to the attribute name; the string
                // and the array are allocated, and later freed, separately.
                sidAttribNameOut = Marshal.StringToCoTaskMemUni(objectSidAttributeName);
                attrListPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(IntPtr)));
                Marshal.WriteIntPtr(attrListPtr, sidAttribNameOut);

                /*Fill DSOP_INIT_INFO Structure.*/
                NativeMethods.DSOP_INIT_INFO dsopInitInfo = new NativeMethods.DSOP_INIT_INFO();
                dsopInitInfo.cbSize = (uint)Marshal.SizeOf(typeof(NativeMethods.DSOP_INIT_INFO));
                dsopInitInfo.pwzTargetComputer = this.computerName;
                dsopInitInfo.cDsScopeInfos = (uint)dsopInitInfoArr.scopeInitInfos.Length;
                dsopInitInfo.aDsScopeInfos = unmngInitLst;
                // multipleSelect maps to option value 1; otherwise the value is 0.
                dsopInitInfo.flOptions = multipleSelect ? 1u : 0u;
                // Must equal the one entry in attrListPtr; ExtractNamesFromResult reads SIDs only
                // when this count comes back as 1.
                dsopInitInfo.cAttributesToFetch = 1;
                dsopInitInfo.apwzAttributeNames = attrListPtr;

                NativeMethods.IDsObjectPicker dsObjectPicker = (NativeMethods.IDsObjectPicker)new NativeMethods.DsObjectPicker();
                dsObjectPicker.Initialize(ref dsopInitInfo);
                NativeMethods.IDataObject dataObj;
                // A null owner shows the dialog without a parent window handle.
                if (owner != null)
                    dsObjectPicker.InvokeDialog(owner.Handle, out dataObj);
                else
                    dsObjectPicker.InvokeDialog(IntPtr.Zero, out dataObj);
                // A null data object returns Cancel before any array is touched, so earlier
                // results stay in place.
                if (dataObj == null)
                    return retVal;//this is when the use cancels the Picker.

                /* Fill FORMATETC with appropriate values */

                NativeMethods.FORMATETC formatetc = new NativeMethods.FORMATETC();
                // Asks for the selection list format delivered in a global memory handle.
                formatetc.cfFormat = DataFormats.GetFormat("CFSTR_DSOP_DS_SELECTION_LIST").Id;
                formatetc.ptd = IntPtr.Zero;
                formatetc.dwAspect = (uint)NativeMethods.Tymed.TYMED_HGLOBAL;
                formatetc.lindex = -1;
                formatetc.tymed = (uint)NativeMethods.Tymed.TYMED_HGLOBAL;
               
                dataObj.GetData(ref formatetc, out medium);
                // Only an HGLOBAL medium is parsed; otherwise execution continues past this block
                // with the arrays unchanged, and retVal is still set to OK.
                if (medium.tymed == (uint)NativeMethods.Tymed.TYMED_HGLOBAL)
                {
                    IntPtr unmngBufferPtr = NativeMethods.GlobalLock(medium.hGlobal);
                    // The error code is captured right after GlobalLock, before any other call can
                    // overwrite it.
                    int lastError = Marshal.GetLastWin32Error();
                    if (unmngBufferPtr == IntPtr.Zero)
                        throw new Win32Exception(lastError);
                    gLockSuccess = true;
                    ExtractNamesFromResult(unmngBufferPtr);
                }

                retVal = DialogResult.OK;
            }
            finally
            {
                //Check not to release instead of unlock.
                if (gLockSuccess && NativeMethods.GlobalUnlock(medium.hGlobal) == 0)
                {
                    // A zero return from GlobalUnlock with a zero last error means the block is
                    // now fully unlocked; only a nonzero error throws.
                    int lastError = Marshal.GetLastWin32Error();
                    if (lastError != 0)
                        throw new Win32Exception(lastError);
                }
                if (medium.hGlobal != IntPtr.Zero)
                {
                    // Releases the storage medium that GetData returned.
                    NativeMethods.ReleaseStgMedium(ref medium);
                }
                if (unmngInitLst != IntPtr.Zero)
                {
                    // DestroyStructure runs before the free so that memory the marshaler allocated
                    // for the structure's fields is released too.
                    Marshal.DestroyStructure(unmngInitLst, typeof(NativeMethods.DsopScopeInitInfoArray));
                    Marshal.FreeCoTaskMem(unmngInitLst);
                }
                if (attrListPtr != IntPtr.Zero)
                {
                    Marshal.FreeCoTaskMem(attrListPtr);
                }
                if (sidAttribNameOut != IntPtr.Zero)
                {
                    Marshal.FreeCoTaskMem(sidAttribNameOut);
                }    
            }
            return retVal;
        }

        /// <summary>
        /// Use this to show the Computer Picker.
        /// Calls ShowDialog.
        /// </summary>
        /// <param name="owner">Parent window.This would cany the Ownsership of the
        /// native dialog.Usually thi will be the parent window of the managed Directory Services Picker caller.</param>
        /// <param name="multipleSelect">boolean value is set to true for multiple select of objects in the picker.</param>
        /// <returns>Returns DialogResult.OK if  are sucessfully picked,else returns DialogResult.Cancel.</returns>
        public DialogResult ShowPickComputerDialog(IWin32Window owner, bool multipleSelect)
        {
            return ShowDialog(owner, PickerTypes.Computers, multipleSelect);            
        }
        
        public DialogResult ShowPickUserDialog(IWin32Window owner,bool multipleSelect)
        {
            return ShowDialog(owner, PickerTypes.Users, multipleSelect);
        }

        public DialogResult ShowPickGroupDialog(IWin32Window owner,bool multipleSelect)
        {
            // The group picker also offers well-known accounts alongside groups.
            return ShowDialog(owner, PickerTypes.Groups | PickerTypes.WellKnownAccounts, multipleSelect);
        }
    }
}
