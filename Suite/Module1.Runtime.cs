/*
 * Low-level helpers that work on native records by fixed byte offsets. They fill in default values
 * for config and update records and provide a sized allocator in which Allocate and Deallocate
 * must be paired with the same count and element size. They also supply accessors and pass-through
 * helpers for a string type and its allocator, and COM-style data-object, format-enumerator and
 * drop-source methods for drag and drop. Reference counts for these objects live at offset 4 of
 * each object, except the zip record, whose count is at offset 2052. Panel and GroupBox colours
 * are set from a design record's flag bits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
	/// <summary>
	/// InitUserConfig copies these 22 bytes verbatim to offsets 96 through 117 of the config
	/// record.
	/// </summary>
	private static readonly byte[] UserConfigFlagsAt96 =
	{
		1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 1, 1, 0
	};

	/// <summary>
	/// InitUserConfig copies these 28 bytes to offsets 96+24 through 147, which ends just before
	/// the int written at offset 148.
	/// </summary>
	private static readonly byte[] UserConfigFlagsAt120 =
	{
		1, 1, 0, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 0, 0, 1, 1, 1, 1, 1, 1, 0, 0, 0, 1, 1, 1, 1
	};

	/// <summary>
	/// InitUserConfig copies these 8 bytes to offsets 152 through 159.
	/// </summary>
	private static readonly byte[] UserConfigFlagsAt152 =
	{
		1, 1, 1, 0, 1, 1, 1, 0
	};

	/// <summary>
	/// InitUserConfig copies these 56 bytes to offsets 676 through 731, which follow the int
	/// written at offset 672.
	/// </summary>
	private static readonly byte[] UserConfigFlagsAt676 =
	{
		0, 1, 1, 1, 1, 1, 1, 1, 1, 0, 1, 0, 1, 1, 1, 1, 1, 1, 1, 1,
		1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 1, 1,
		1, 0, 1, 0, 1, 1, 1, 0, 0, 1, 1, 1, 1, 1, 1, 0
	};

	/// <summary>
	/// Compares the two 16-byte GUIDs byte by byte. It returns 1 only when all 16 bytes match and 0
	/// at the first mismatch.
	/// </summary>
	internal static int IsEqualGUID(_GUID* rguid1, _GUID* rguid2)
	{
		byte* left = (byte*)rguid1;
		byte* right = (byte*)rguid2;
		uint remaining = 16u;
		// The counter reaches 1 while the sixteenth byte is being compared, so returning there
		// means that all bytes matched.
		while (*left == *right)
		{
			if (remaining == 1u)
			{
				return 1;
			}
			remaining--;
			left++;
			right++;
		}
		return 0;
	}

	/// <summary>
	/// Copies every element of values into consecutive bytes at target. The caller must make sure
	/// the destination has room for values.Length bytes.
	/// </summary>
	private static void SetFlags(byte* target, byte[] values)
	{
		for (int i = 0; i < values.Length; i++)
		{
			target[i] = values[i];
		}
	}

	/// <summary>
	/// Writes default values into the config record in place and returns the same pointer, so the
	/// call can be chained like a constructor. Offsets not written here keep whatever the memory
	/// already held.
	/// </summary>
	internal static TLSUserConfig* InitUserConfig(TLSUserConfig* self)
	{
		byte* config = (byte*)self;
		*(sbyte*)config = 0;
		*(int*)(config + 36) = 0;
		*(int*)(config + 40) = 256;
		*(int*)(config + 44) = 0;
		*(int*)(config + 48) = 20;
		config[52] = 1;
		*(int*)(config + 56) = 20;
		config[60] = 1;
		config[61] = 0;
		*(int*)(config + 64) = 0;
		*(int*)(config + 68) = 0;
		*(int*)(config + 72) = 7;
		*(int*)(config + 76) = 1;
		*(int*)(config + 80) = 1;
		*(int*)(config + 84) = 30;
		*(int*)(config + 88) = 10;
		*(int*)(config + 92) = 1;
		// The three flag tables and the ints between them are laid out back to back, so changing a
		// table's length shifts which bytes it overwrites.
		SetFlags(config + 96, UserConfigFlagsAt96);
		SetFlags(config + 120, UserConfigFlagsAt120);
		*(int*)(config + 148) = 1;
		SetFlags(config + 152, UserConfigFlagsAt152);
		config[415] = 0;
		*(int*)(config + 672) = 0;
		SetFlags(config + 676, UserConfigFlagsAt676);
		return self;
	}

	internal static void DestroyExceptionPtr(std.exception_ptr* self)
	{
		// Releases the exception reference held at self through the runtime helper.
		__ExceptionPtrDestroy((void*)self);
	}

	[SpecialName]
	internal static std.exception_ptr* CopyExceptionPtr(std.exception_ptr* self, std.exception_ptr* _Rhs)
	{
		// Copies _Rhs into self through the runtime helper and returns self, as an assignment
		// operator does.
		__ExceptionPtrCopy((void*)self, (void*)_Rhs);
		return self;
	}

	/// <summary>
	/// Placement form of new: it ignores the size and hands back _Where, so the object is built in
	/// memory the caller already owns.
	/// </summary>
	internal static void* @new(uint _Size, void* _Where)
	{
		return _Where;
	}

	internal static sbyte* MoveChars(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		sbyte* result;
		// A zero count skips memmove entirely and returns the destination unchanged.
		if (_Count == 0u)
		{
			result = _First1;
		}
		else
		{
			result = (sbyte*)memmove((void*)_First1, (void*)_First2, _Count);
		}
		return result;
	}

	internal static void AssignChar(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	/// <summary>
	/// Zeroes the owner link and ignores other, so a copied container starts with no link of its
	/// own.
	/// </summary>
	[SpecialName]
	internal static std._Container_base12* InitContainerBase(std._Container_base12* self, std._Container_base12* other)
	{
		*(int*)self = 0;
		return self;
	}

	/// <summary>
	/// Copies the parent's first int into the iterator. A null parent leaves the iterator
	/// untouched.
	/// </summary>
	internal static void AdoptContainer(std._Iterator_base12* self, std._Container_base12* _Parent)
	{
		if (_Parent != null)
		{
			*(int*)self = *(int*)_Parent;
		}
	}

	/// <summary>
	/// Returns null for a zero count. It throws a length error when _Count * _Sz would overflow 32
	/// bits.
	/// </summary>
	internal static void* Allocate(uint _Count, uint _Sz, [MarshalAs(UnmanagedType.U1)] bool _Try_aligned_allocation)
	{
		if (_Count == 0u)
		{
			return null;
		}
		if (uint.MaxValue / _Sz < _Count)
		{
			ThrowLengthError();
		}
		uint size = _Count * _Sz;
		void* result;
		// Blocks of 4096 bytes or more requested with alignment get 35 extra bytes: 31 for
		// rounding up to a 32-byte boundary and 4 for the stored raw pointer.
		if (_Try_aligned_allocation && 4096u <= size)
		{
			uint paddedSize = size + 35u;
			if (paddedSize <= size)
			{
				ThrowLengthError();
			}
			void* raw = @new(paddedSize);
			if (raw == null)
			{
				_invalid_parameter_noinfo_noreturn();
			}
			// Rounds up to a multiple of 32 and keeps the raw pointer just below the result.
			// Example: raw 0x1004 plus 35 is 0x1027, masked to 0x1020, with the raw pointer stored
			// at 0x101C.
			result = (void*)(((uint)raw + 35u) & 4294967264u);
			*(int*)((byte*)result - 4) = (int)raw;
		}
		else
		{
			result = @new(size);
			if (result == null)
			{
				_invalid_parameter_noinfo_noreturn();
			}
		}
		return result;
	}

	/// <summary>
	/// Undoes Allocate for the same count and size. For 4096 bytes or more it recovers the raw
	/// pointer stored 4 bytes below _Ptr before deleting.
	/// </summary>
	internal static void Deallocate(void* _Ptr, uint _Count, uint _Sz)
	{
		if (_Count > uint.MaxValue / _Sz)
		{
			_invalid_parameter_noinfo_noreturn();
		}
		if (4096u <= _Count * _Sz)
		{
			// The large-block checks require 32-byte alignment and a back pointer that lies 4 to
			// 35 bytes below _Ptr, the only range the aligned path in Allocate can produce.
			if (((uint)_Ptr & 31u) != 0u)
			{
				_invalid_parameter_noinfo_noreturn();
			}
			uint container = (uint)(*(int*)((byte*)_Ptr - 4));
			if (!(container < (uint)_Ptr))
			{
				_invalid_parameter_noinfo_noreturn();
			}
			uint backShift = (uint)_Ptr - container;
			if (4u > backShift)
			{
				_invalid_parameter_noinfo_noreturn();
			}
			if (backShift > 35u)
			{
				_invalid_parameter_noinfo_noreturn();
			}
			_Ptr = (void*)container;
		}
		// Small blocks are deleted directly, because Allocate returned them without an offset.
		delete(_Ptr);
	}

	[SpecialName]
	internal static std.bs* CopyBs(std.bs* self, std.bs* other)
	{
		// Copies nothing and returns self.
		return self;
	}

	/// <summary>
	/// Copies the first 8 bytes of roBlock into self.
	/// </summary>
	[SpecialName]
	internal static SBlock* CopyBlock(SBlock* self, SBlock* roBlock)
	{
		*(long*)self = *(long*)roBlock;
		return self;
	}

	/// <summary>
	/// Sets the leading flag byte to 1 and empties the two strings that start at offsets 1 and 512.
	/// </summary>
	internal static PLSDragItem* InitDragItem(PLSDragItem* self)
	{
		*(sbyte*)self = 1;
		*((sbyte*)self + 1) = 0;
		*((sbyte*)self + 512) = 0;
		return self;
	}

	internal static PLSDragItem* GetDragItem(TLSDragSrc* self, uint Index)
	{
		// The drag source keeps its item list handle at offset 748.
		return (PLSDragItem*)DragListGetItem(*(int*)((byte*)self + 748), Index);
	}

	internal static IDataObject* AsDataObject(IDataObject* self)
	{
		return self;
	}

	internal static IUnknown* AsUnknown(IUnknown* self)
	{
		return self;
	}

	/// <summary>
	/// Increments the count at offset 4 without interlocking and returns the new value.
	/// </summary>
	internal static uint FileDataObjectAddRef(TLSFileDataObject* self)
	{
		*(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 1;
		return (uint)(*(int*)((byte*)self + 4));
	}

	internal static int FileDataObjectGetDataHere(TLSFileDataObject* self, tagFORMATETC* pformatetc, tagSTGMEDIUM* pmedium)
	{
		// Returns E_NOTIMPL, the standard HRESULT for a method that is not implemented.
		return -2147467263;
	}

	/// <summary>
	/// Accepts only clipboard format 15 with bit 1 of the tymed field at offset 16 set. A wrong
	/// format yields DV_E_FORMATETC, and a wrong medium yields DV_E_TYMED.
	/// </summary>
	internal static int FileDataObjectQueryGetData(TLSFileDataObject* self, tagFORMATETC* pformatetc)
	{
		int result;
		if (*(ushort*)pformatetc != 15u)
		{
			result = -2147221404;
		}
		else
		{
			int num;
			if (((((byte*)pformatetc)[16] & 1) != 0) ? true : false)
			{
				num = 0;
			}
			else
			{
				num = -2147221399;
			}
			result = num;
		}
		return result;
	}

	internal static int FileDataObjectGetCanonicalFormatEtc(TLSFileDataObject* self, tagFORMATETC* pformatectIn, tagFORMATETC* pformatetcOut)
	{
		return -2147467263;
	}

	internal static int FileDataObjectSetData(TLSFileDataObject* self, tagFORMATETC* pformatetc, tagSTGMEDIUM* pmedium, int fRelease)
	{
		return -2147467263;
	}

	internal static int FileDataObjectDAdvise(TLSFileDataObject* self, tagFORMATETC* pformatetc, uint advf, IAdviseSink* pAdvSink, uint* pdwConnection)
	{
		return -2147467263;
	}

	internal static int FileDataObjectDUnadvise(TLSFileDataObject* self, uint dwConnection)
	{
		return -2147467263;
	}

	internal static int FileDataObjectEnumDAdvise(TLSFileDataObject* self, IEnumSTATDATA** ppenumAdvise)
	{
		return -2147467263;
	}

	internal static IEnumFORMATETC* AsEnumFormatEtc(IEnumFORMATETC* self)
	{
		return self;
	}

	/// <summary>
	/// Increments the enumerator's reference count at offset 4 without interlocking.
	/// </summary>
	internal static uint EnumAddRef(TLSEnum* self)
	{
		*(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 1;
		return (uint)(*(int*)((byte*)self + 4));
	}

	/// <summary>
	/// Enumerates a single FORMATETC. The int at offset 8 is the position and the ushort at offset
	/// 12 is the format that gets reported.
	/// </summary>
	internal static int EnumNext(TLSEnum* self, uint celt, tagFORMATETC* rgelt, uint* pceltFetched)
	{
		// The default result is S_FALSE. It becomes S_OK only when exactly one element was asked
		// for and delivered. Example: celt 3 fetches 1 and still returns S_FALSE.
		int result = 1;
		if (rgelt == null)
		{
			return -2147024809;
		}
		// The record it fills has a null target device, aspect 1, index -1 and tymed 1, and the
		// position moves past the only entry.
		if (*(int*)((byte*)self + 8) == 0 && celt > 0u)
		{
			*(int*)((byte*)self + 8) = 1;
			*(ushort*)rgelt = *(ushort*)((byte*)self + 12);
			*(int*)((byte*)rgelt + 4) = 0;
			*(int*)((byte*)rgelt + 8) = 1;
			*(int*)((byte*)rgelt + 12) = -1;
			*(int*)((byte*)rgelt + 16) = 1;
			if (pceltFetched != null)
			{
				*(int*)pceltFetched = 1;
			}
			if (celt == 1u)
			{
				result = 0;
			}
		}
		else if (pceltFetched != null)
		{
			*(int*)pceltFetched = 0;
		}
		return result;
	}

	/// <summary>
	/// Advances the position by celt and returns S_FALSE once it passes 1. Example: from 0,
	/// skipping 1 gives 1 and S_OK, while skipping 2 gives 2 and S_FALSE.
	/// </summary>
	internal static int EnumSkip(TLSEnum* self, uint celt)
	{
		*(int*)((byte*)self + 8) = *(int*)((byte*)self + 8) + (int)celt;
		return ((uint)(*(int*)((byte*)self + 8)) > 1u) ? 1 : 0;
	}

	/// <summary>
	/// Resetting the position to 0 lets the next EnumNext report the format again.
	/// </summary>
	internal static int EnumReset(TLSEnum* self)
	{
		*(int*)((byte*)self + 8) = 0;
		return 0;
	}

	internal static IDropSource* AsDropSource(IDropSource* self)
	{
		return self;
	}

	internal static uint DropSourceAddRef(TLSDropSource* self)
	{
		// Unlike the file and text data objects, this count is raised atomically.
		return (uint)InterlockedIncrement((int*)((byte*)self + 4));
	}

	/// <summary>
	/// Stores the last effect at offset 8 and returns DRAGDROP_S_USEDEFAULTCURSORS so that OLE
	/// draws the standard cursors.
	/// </summary>
	internal static int DropSourceGiveFeedback(TLSDropSource* self, uint dwEffect)
	{
		*(int*)((byte*)self + 8) = (int)dwEffect;
		return 262402;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool EnableDropFiles(TLSDragSrc* self)
	{
		// The window handle lives at offset 776. A zero handle skips registration, but the method
		// still returns true.
		uint window = (uint)(*(int*)((byte*)self + 776));
		if (window != 0u)
		{
			DragAcceptFiles(window, 1);
		}
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool DisableDropFiles(TLSDragSrc* self)
	{
		// Unlike EnableDropFiles, this calls DragAcceptFiles even when the handle is zero.
		DragAcceptFiles(((uint)(*(int*)((byte*)self + 776))), 0);
		return true;
	}

	internal static void ReleaseDragSrc(TLSDragSrc* self)
	{
		FreeDragSrc(self);
	}

	/// <summary>
	/// Adds an item only when both names are non-null. Each item is 1023 bytes, holding the drag
	/// name at offset 1 and the original name at offset 512.
	/// </summary>
	internal static void AddDragFile(TLSDragSrc* self, sbyte* pDragFileName, sbyte* pOrginalFileName)
	{
		if (pDragFileName != null && pOrginalFileName != null)
		{
			PLSDragItem* allocated = (PLSDragItem*)@new(1023u);
			bool constructed = false;
			PLSDragItem* item;
			// If constructing the item throws, the finally block frees the 1023 bytes so they do
			// not leak.
			try
			{
				if (allocated != null)
				{
					item = InitDragItem(allocated);
				}
				else
				{
					item = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete((void*)allocated, 1023u);
				}
			}
			if (item != null)
			{
				*(sbyte*)item = 0;
				sbyte* target = (sbyte*)item + 1;
				sbyte* source = pDragFileName;
				sbyte ch;
				// Copies up to and including the terminating zero, so the stored name is always
				// terminated. Nothing limits the length to the space before offset 512.
				do
				{
					ch = *source;
					*target = ch;
					source++;
					target++;
				}
				while (ch != 0);
				target = (sbyte*)item + 512;
				source = pOrginalFileName;
				do
				{
					ch = *source;
					*target = ch;
					source++;
					target++;
				}
				while (ch != 0);
				// The list at offset 748 receives the item pointer. GetDragItem and
				// GetDragFileCount read from the same list.
				DragListAdd(*(int*)((byte*)self + 748), (void*)item);
			}
		}
	}

	internal static int GetDragFileCount(TLSDragSrc* self)
	{
		return (int)DragListGetCount(*(int*)((byte*)self + 748));
	}

	/// <summary>
	/// The drop effect is an int at offset 1524, and the verify flag is the byte at 1520.
	/// </summary>
	internal static TLSDropEffect GetDropEffect(TLSDragSrc* self)
	{
		return (TLSDropEffect)(*(int*)((byte*)self + 1524));
	}

	internal static void SetDropEffect(TLSDragSrc* self, TLSDropEffect LSDropEffect)
	{
		*(int*)((byte*)self + 1524) = (int)LSDropEffect;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GetVerifyFiles(TLSDragSrc* self)
	{
		return *((byte*)self + 1520) != 0;
	}

	internal static void SetVerifyFiles(TLSDragSrc* self, [MarshalAs(UnmanagedType.U1)] bool bVerifyFiles)
	{
		*(bool*)((byte*)self + 1520) = bVerifyFiles;
	}

	internal static TLSList* GetDragList(TLSDragSrc* self)
	{
		return (TLSList*)(*(int*)((byte*)self + 748));
	}

	/// <summary>
	/// The string list handle sits at offset 752, next to the ready flags at 756 and 757.
	/// </summary>
	internal static TLSStringList* GetStringList(TLSDragSrc* self)
	{
		return (TLSStringList*)(*(int*)((byte*)self + 752));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GetDragReady(TLSDragSrc* self)
	{
		return *((byte*)self + 756) != 0;
	}

	internal static void SetDragReady(TLSDragSrc* self, [MarshalAs(UnmanagedType.U1)] bool bDragReady)
	{
		*(bool*)((byte*)self + 756) = bDragReady;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GetFileReady(TLSDragSrc* self)
	{
		return *((byte*)self + 757) != 0;
	}

	internal static void SetFileReady(TLSDragSrc* self, [MarshalAs(UnmanagedType.U1)] bool bFileReady)
	{
		*(bool*)((byte*)self + 757) = bFileReady;
	}

	internal static uint TextDataObjectAddRef(TLSTextDataObject* self)
	{
		return (uint)InterlockedIncrement((int*)((byte*)self + 4));
	}

	internal static int TextDataObjectGetDataHere(TLSTextDataObject* self, tagFORMATETC* pformatetc, tagSTGMEDIUM* pmedium)
	{
		return -2147467263;
	}

	/// <summary>
	/// A null format returns E_INVALIDARG. Formats 1 and 13 are accepted only with bit 1 of the
	/// tymed field set, and every other format returns DV_E_FORMATETC.
	/// </summary>
	internal static int TextDataObjectQueryGetData(TLSTextDataObject* self, tagFORMATETC* pformatetc)
	{
		int result;
		if (pformatetc == null)
		{
			result = -2147024809;
		}
		else
		{
			switch (*(ushort*)pformatetc)
			{
			case 1:
			{
				int num;
				if (((((byte*)pformatetc)[16] & 1) != 0) ? true : false)
				{
					num = 0;
				}
				else
				{
					num = -2147221399;
				}
				result = num;
				return result;
			}
			case 13:
			{
				int num;
				if (((((byte*)pformatetc)[16] & 1) != 0) ? true : false)
				{
					num = 0;
				}
				else
				{
					num = -2147221399;
				}
				result = num;
				return result;
			}
			}
			result = -2147221404;
			return result;
		}
		return result;
	}

	internal static int TextDataObjectGetCanonicalFormatEtc(TLSTextDataObject* self, tagFORMATETC* pformatectIn, tagFORMATETC* pformatetcOut)
	{
		return -2147467263;
	}

	internal static int TextDataObjectSetData(TLSTextDataObject* self, tagFORMATETC* pformatetc, tagSTGMEDIUM* pmedium, int fRelease)
	{
		return -2147467263;
	}

	internal static int TextDataObjectDAdvise(TLSTextDataObject* self, tagFORMATETC* pformatetc, uint advf, IAdviseSink* pAdvSink, uint* pdwConnection)
	{
		return -2147467263;
	}

	internal static int TextDataObjectDUnadvise(TLSTextDataObject* self, uint dwConnection)
	{
		return -2147467263;
	}

	internal static int TextDataObjectEnumDAdvise(TLSTextDataObject* self, IEnumSTATDATA** ppenumAdvise)
	{
		return -2147467263;
	}

	internal static void DestroyStringData(std.dc* self)
	{
	}

	internal static void DestroyStringAlloc(std.dd* self)
	{
	}

	internal static void DestroyStringValue(std.de* self)
	{
	}

	internal static void DestroyStringBuffer(std.de._Bxty* self)
	{
	}

	internal static std.df* PassAllocator(std.df* self, std.df* other, std._Nil nil)
	{
		return other;
	}

	/// <summary>
	/// The string keeps its size at offset 16 and its capacity at offset 20. Its buffer, value and
	/// allocator all start at offset 0, so those accessors return self.
	/// </summary>
	internal static uint* GetStringSize(std.dc* self)
	{
		return (uint*)((byte*)self + 16);
	}

	internal static std.df* GetStringAllocator(std.dc* self)
	{
		return (std.df*)self;
	}

	internal static std.df* GetStringAllocatorConst(std.dc* self)
	{
		return (std.df*)self;
	}

	internal static std.df* GetAllocAllocator(std.dd* self)
	{
		return (std.df*)self;
	}

	internal static std.df* GetAllocAllocatorConst(std.dd* self)
	{
		return (std.df*)self;
	}

	internal static std.dp* CopyAllocator(std.dp* self, std.dp* _Al)
	{
		return self;
	}

	/// <summary>
	/// Uses an element size of 1, so the count must equal the one passed to AllocateChars or the
	/// large-block check in Deallocate will fail.
	/// </summary>
	internal static void DeallocateChars(std.df* self, sbyte* _Ptr, uint _Count)
	{
		Deallocate((void*)_Ptr, _Count, 1u);
	}

	internal static uint* GetStringCapacity(std.dc* self)
	{
		return (uint*)((byte*)self + 20);
	}

	internal static uint* GetStringSizeConst(std.dc* self)
	{
		return (uint*)((byte*)self + 16);
	}

	internal static std.de._Bxty* GetStringBuffer(std.dc* self)
	{
		return (std.de._Bxty*)self;
	}

	internal static std.de* GetStringValue(std.dc* self)
	{
		return (std.de*)self;
	}

	internal static std.de* GetStringValueConst(std.dc* self)
	{
		return (std.de*)self;
	}

	/// <summary>
	/// Returns the smaller of _Size and the characters left after _Off. Example: a stored size of
	/// 10, _Off 4 and _Size 100 give 6. The subtraction is unsigned, so _Off must not exceed the
	/// stored size.
	/// </summary>
	internal static uint ClampSize(std.bt* self, uint _Off, uint _Size)
	{
		uint available = (uint)(*(int*)((byte*)self + 16)) - _Off;
		uint result;
		if (_Size > available)
		{
			result = available;
		}
		else
		{
			result = _Size;
		}
		return result;
	}

	internal static std.de* GetAllocValue(std.dd* self)
	{
		return (std.de*)self;
	}

	internal static std.de* GetAllocValueConst(std.dd* self)
	{
		return (std.de*)self;
	}

	internal static uint GetMaxSize(std.bt* self)
	{
		// Reports uint.MaxValue minus 1 as the largest string size.
		return 4294967294u;
	}

	[SpecialName]
	internal static std.dq* CopyDq(std.dq* self, std.dq* other)
	{
		return self;
	}

	internal static void DeallocateCharsWith(std.dp* self, sbyte* _Ptr, uint _Count)
	{
		Deallocate((void*)_Ptr, _Count, 1u);
	}

	[SpecialName]
	internal static std.dp* CopyDp(std.dp* self, std.dp* other)
	{
		return self;
	}

	internal static uint GetAllocatorMaxSize(std.df* self, std._Nil nil)
	{
		return uint.MaxValue;
	}

	/// <summary>
	/// Always requests the aligned path, so allocations of 4096 characters or more come back
	/// 32-byte aligned.
	/// </summary>
	internal static sbyte* AllocateChars(std.df* self, uint _Count)
	{
		return (sbyte*)Allocate(_Count, 1u, true);
	}

	internal static uint GetMaxSizeOf(std.dp* _Al)
	{
		return uint.MaxValue;
	}

	internal static sbyte* AllocateCharsWith(std.dp* self, uint _Count)
	{
		return (sbyte*)Allocate(_Count, 1u, true);
	}

	internal static uint GetAllocatorMaxSizeWith(std.dp* self)
	{
		return uint.MaxValue;
	}

	internal static void OrphanAll()
	{
	}

	internal static std.df* SelectAllocatorForCopy(std.df* _Arg)
	{
		return _Arg;
	}

	internal static std.df* ConvertFromDp(std.df* self, std.dp* _Right)
	{
		return self;
	}

	internal static sbyte** ForwardPtr(sbyte** _Val)
	{
		return _Val;
	}

	internal static void DestroyPtr(std.df* self, sbyte** _Ptr)
	{
	}

	internal static sbyte* UnfancyPtr(sbyte* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Writes the 4-byte pointer from value into _Ptr. A null _Ptr is ignored.
	/// </summary>
	internal static void ConstructPtr(std.df* self, sbyte** _Ptr, sbyte** value)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = *(int*)value;
		}
	}

	internal static std.de._Bxty* ForwardBuffer(std.de._Bxty* self)
	{
		return self;
	}

	internal static std.df* ForwardAllocator(std.df* _Arg)
	{
		return _Arg;
	}

	internal static std.dp* ForwardAllocatorWith(std.dp* _Arg)
	{
		return _Arg;
	}

	internal static void DestroyPtrWith(std.dp* _Al, sbyte** _Ptr)
	{
	}

	internal static sbyte** ForwardPtrArg(sbyte** _Arg)
	{
		return _Arg;
	}

	internal static void ConstructPtrWith(std.dp* _Al, sbyte** _Ptr, sbyte** value)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = *(int*)value;
		}
	}

	internal static std.df* CopyDf(std.df* self, std.df* _Right)
	{
		return self;
	}

	internal static void DestroyPtrMember(std.dp* self, sbyte** _Ptr)
	{
	}

	internal static void ConstructPtrMember(std.dp* self, sbyte** _Ptr, sbyte** value)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = *(int*)value;
		}
	}

	/// <summary>
	/// A null pointer is skipped, so freeing twice is safe only when the caller nulls its copy.
	/// </summary>
	internal static void DeleteMemory(void* pMem)
	{
		if (pMem != null)
		{
			checked
			{
				delete(pMem);
			}
		}
	}

	internal static uint WlanAddRef(TWLAN* self)
	{
		*(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 1;
		return (uint)(*(int*)((byte*)self + 4));
	}

	internal static sbyte* strrchr(sbyte* _String, int _Ch)
	{
		return FindLastChar(_String, _Ch);
	}

	/// <summary>
	/// Zeroes counters and the leading bytes of the three text areas at offsets 40, 551 and 1062,
	/// and sets the int at 2096 to 3. All other bytes keep their prior contents.
	/// </summary>
	internal static TLSUpdateData* InitUpdateData(TLSUpdateData* self)
	{
		byte* data = (byte*)self;
		*(int*)data = 0;
		*(long*)(data + 8) = 0L;
		*(long*)(data + 16) = 0L;
		*(long*)(data + 24) = 0L;
		*(long*)(data + 32) = 0L;
		data[551] = 0;
		data[40] = 0;
		data[1062] = 0;
		*(int*)(data + 2088) = 0;
		*(int*)(data + 2092) = 0;
		*(int*)(data + 2096) = 3;
		*(int*)(data + 2100) = 0;
		data[2104] = 0;
		data[2105] = 0;
		*(long*)(data + 2112) = 0L;
		*(long*)(data + 2120) = 0L;
		return self;
	}

	internal static void DeleteUpdateMemory(void* pMem)
	{
		if (pMem != null)
		{
			checked
			{
				delete(pMem);
			}
		}
	}

	/// <summary>
	/// The zip record keeps its reference count at offset 2052, not 4, and raises it without
	/// interlocking.
	/// </summary>
	internal static uint ZipAddRef(TLSZip* self)
	{
		*(int*)((byte*)self + 2052) = *(int*)((byte*)self + 2052) + 1;
		return (uint)(*(int*)((byte*)self + 2052));
	}

	/// <summary>
	/// Returns false only for a null control. When design flag bit 2 is set, the panel is left
	/// unchanged but true is still returned.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ApplyDesign(APMGUIDesign* self, Panel control, uint dwOption, Color def, [MarshalAs(UnmanagedType.U1)] bool bShowBorder)
	{
		if (control == null)
		{
			return false;
		}
		uint options = self->dwFlags;
		if ((options & 2u) == 0u)
		{
			// Option 1 uses the given default colour. Otherwise flag bit 4 or bit 8 switches to
			// the system control and window-text colours.
			if (dwOption == 1u)
			{
				control.BackColor = def;
			}
			else
			{
				if ((options & 4u) != 0u)
				{
					control.BackColor = SystemColors.Control;
					control.ForeColor = SystemColors.WindowText;
				}
				if ((self->dwFlags & 8) != 0)
				{
					control.BackColor = SystemColors.Control;
					control.ForeColor = SystemColors.WindowText;
				}
			}
			// The border is applied only when design bit 2 is clear.
			if (bShowBorder)
			{
				control.BorderStyle = BorderStyle.FixedSingle;
			}
		}
		return true;
	}

	/// <summary>
	/// Follows the same flag rules as the Panel overload but uses the window and control-text
	/// colours and never sets a border.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ApplyDesign(APMGUIDesign* self, GroupBox control, uint dwOption, Color def)
	{
		if (control == null)
		{
			return false;
		}
		uint options = self->dwFlags;
		if ((options & 2u) == 0u)
		{
			if (dwOption == 1u)
			{
				control.BackColor = def;
			}
			else
			{
				if ((options & 4u) != 0u)
				{
					control.BackColor = SystemColors.Window;
					control.ForeColor = SystemColors.ControlText;
				}
				if ((self->dwFlags & 8) != 0)
				{
					control.BackColor = SystemColors.Window;
					control.ForeColor = SystemColors.ControlText;
				}
			}
		}
		return true;
	}
}
