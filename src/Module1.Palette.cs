/*
 * Keeps growable NUL-terminated byte strings in unmanaged memory and uses them to build and trim
 * backslash-separated paths. It holds one argument list, one palette controller and one palette
 * model in static pointers; each has a Reset method that destroys the instance, frees its storage
 * and clears the pointer. CreatePaletteController ties a form and a document path to
 * HandleMainPaletteMessage. That handler writes the chosen options into the model, so
 * CreatePaletteModel must run before any message arrives. DispatchPaletteMessage picks one of the
 * native button and menu handlers by message number.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime;
using System.Windows.Forms;
using System.Security;
using System.Resources;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using ValvoNix;


internal partial class Module1
{
	[SuppressUnmanagedCodeSecurity]
	public static unsafe sbyte* GetCString(NativeBuffer* text)
	{
		// A string never assigned has no block yet and reads as the empty string.
		return text->data != null ? text->data : (sbyte*)EmptyText;
	}

	/// <summary>
	/// size counts the chars without the NUL that AppendChars keeps after them.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	public static unsafe ulong GetLength(NativeBuffer* text)
	{
		return text->size;
	}

	/// <summary>
	/// Callers keep index below the length; the path helpers test length &gt; 0 before passing
	/// length - 1.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	public static unsafe sbyte* CharAt(NativeBuffer* text, ulong index)
	{
		return text->data + index;
	}

	[SuppressUnmanagedCodeSecurity]
	public static unsafe void AppendChar(NativeBuffer* text, sbyte value)
	{
		// Passing the address of the parameter appends exactly that one byte.
		AppendChars(text, &value, 1ul);
	}

	[SuppressUnmanagedCodeSecurity]
	public static unsafe NativeBuffer* AppendString(NativeBuffer* text, NativeBuffer* other)
	{
		AppendChars(text, other->data, other->size);
		// Returns text so calls can be chained.
		return text;
	}

	[SuppressUnmanagedCodeSecurity]
	public static unsafe NativeBuffer* EraseRange(NativeBuffer* text, ulong offset, ulong count)
	{
		// A count past the end (npos) erases to the end; the tail moves down over the gap.
		count = Math.Min(count, text->size - offset);
		if (count != 0ul)
		{
			// The +1 moves the NUL with the tail. For size 10, offset 4 and count 3, tail is 4
			// bytes: 3 chars plus the NUL move from index 7 to 4, and size becomes 7.
			ulong tail = text->size - offset - count + 1ul;
			Buffer.MemoryCopy(text->data + offset + count, text->data + offset, (long)tail, (long)tail);
			text->size -= count;
		}
		return text;
	}

	[SuppressUnmanagedCodeSecurity]
	public static unsafe ulong FindLast(NativeBuffer* text, sbyte value, ulong offset)
	{
		// Searches backwards from offset (or the last char, when offset is past it); ulong.MaxValue
		// (npos) when value is not found.
		for (ulong index = offset < text->size ? offset + 1ul : text->size; index-- > 0ul;)
		{
			if (text->data[index] == value)
			{
				return index;
			}
		}
		return ulong.MaxValue;
	}

	/// <summary>
	/// Appends count chars to the string's heap block (capacity bytes, the NUL included), moving
	/// it to a block twice the new length when it is full, and keeps it NUL-terminated. chars may
	/// point into the string itself.
	/// </summary>
	internal static unsafe void AppendChars(NativeBuffer* text, sbyte* chars, ulong count)
	{
		sbyte* data = text->data;
		// Using >= keeps capacity above size + count, so a byte is always left for the NUL. For
		// size 5, count 3 and capacity 8, the block grows to 17.
		if (text->size + count >= text->capacity)
		{
			text->capacity = (text->size + count) * 2ul + 1ul;
			data = (sbyte*)Marshal.AllocHGlobal((IntPtr)(long)text->capacity);
			// Only the old size bytes are copied, and the old block stays alive until the new
			// chars are in place.
			Buffer.MemoryCopy(text->data, data, (long)text->capacity, (long)text->size);
		}
		Buffer.MemoryCopy(chars, data + text->size, (long)count, (long)count);
		// The old block is freed only after chars has been read, which is why chars may point into
		// this same string.
		if (data != text->data)
		{
			Marshal.FreeHGlobal((IntPtr)text->data);
			text->data = data;
		}
		text->size += count;
		// Writes the terminator that GetCString callers depend on.
		data[text->size] = 0;
	}

	internal static unsafe void ResetArgList()
	{
		// Destroys the instance with flag 1 so its storage is freed, then clears the static so a
		// second reset does nothing.
		GFArgList* argList = ArgListInstance;
		if (argList != null)
		{
			DestroyArgList(argList, 1u);
		}
		ArgListInstance = null;
	}

	internal static unsafe void* DestroyArgList(GFArgList* argList, uint flags)
	{
		DestructArgList(argList);
		// Bit 0 of flags chooses whether the storage is freed after the destructor runs; the
		// pointer is returned either way.
		if ((flags & 1u) != 0u)
		{
			@delete(argList);
		}
		return argList;
	}

	internal static unsafe sbyte* GetArgListString(GFArgList* argList)
	{
		// Reads the argument list's start as a NativeBuffer.
		return GetCString((NativeBuffer*)argList);
	}

	internal static unsafe void AppendPathComponent(NativeBuffer* path, NativeBuffer* component)
	{
		ulong length = GetLength(path);
		// A separator is added only between a non-empty path and the component, so "C:\dir" plus
		// "a" gives "C:\dir\a" and an empty path gives just "a".
		if (length > 0ul && *CharAt(path, length - 1ul) != '\\')
		{
			AppendChar(path, (sbyte)'\\');
		}
		AppendString(path, component);
	}

	internal static unsafe void RemoveLastPathComponent(NativeBuffer* path)
	{
		// StringNpos must point at a value before this runs, because it is dereferenced here.
		ulong npos = (ulong)(*(long*)StringNpos);
		ulong length = GetLength(path);
		// A trailing separator is dropped first, so "C:\dir\file\" loses "file" rather than
		// nothing.
		if (length > 0ul && *CharAt(path, length - 1ul) == '\\')
		{
			EraseRange(path, length - 1ul, npos);
		}
		ulong separator = FindLast(path, (sbyte)'\\', npos);
		// When there is no separator, separator + 1 wraps to 0 in unchecked arithmetic and the
		// whole path is erased. With a separator, "C:\dir\file" finds "\" at 6 and keeps
		// "C:\dir\".
		if (separator == npos)
		{
			separator = ulong.MaxValue;
		}
		EraseRange(path, separator + 1ul, npos);
	}

	internal static unsafe int GetFileAccessFlags(sbyte* filePath)
	{
		int flags = 0;
		// The Win32 call returns all bits set (INVALID_FILE_ATTRIBUTES) on failure, which leaves
		// flags at 0.
		uint attributes = GetFileAttributesA(filePath);
		if (attributes != uint.MaxValue)
		{
			// The Win32 bits are directory 0x10, hidden 0x2 and read-only 0x1. A visible, writable
			// file gives 8 | 4 | 2 = 14, and a hidden directory gives 16 | 2 = 18.
			flags |= (attributes & 16u) != 0u ? 16 : 8;
			flags |= (attributes & 2u) != 0u ? 0 : 4;
			flags |= (attributes & 1u) != 0u ? 0 : 2;
		}
		return flags;
	}

	internal static unsafe GFLaunchProxy* ReleaseLaunchProxy(GFLaunchProxy* proxy)
	{
		// Both release entry points go through this method; this one hands the pointer back.
		ReleaseLaunchProxyResources(proxy);
		return proxy;
	}

	internal static unsafe void DisposeLaunchProxy(GFLaunchProxy* proxy)
	{
		ReleaseLaunchProxyResources(proxy);
	}

	internal static unsafe void ReleaseLaunchProxyResources(GFLaunchProxy* proxy)
	{
	}

	internal static unsafe string LoadString(int strID)
	{
		// Copies the ANSI bytes into a managed string.
		return new string(GetResourceText(strID));
	}

	internal static unsafe int GetPaletteModelValue(GFPaletteModel* model)
	{
		// The first int of the model is its value field, so message 3 stores the editor choice
		// there.
		return *(int*)model;
	}

	internal static unsafe void SetPaletteModelValue(GFPaletteModel* model, int value)
	{
		*(int*)model = value;
	}

	/// <summary>
	/// The controller of the palette program: its messages reach HandleMainPaletteMessage, which
	/// hands documentPath to the editor on Open and closes the palette on Open and Cancel.
	/// </summary>
	internal static unsafe BridaTixMessageHandler* CreatePaletteController(Form palette, string documentPath)
	{
		// Zeroing the controller sets every field to its default before the handler, path and form
		// are filled in.
		GFPaletteController* controller = (GFPaletteController*)Marshal.AllocHGlobal(sizeof(GFPaletteController));
		*controller = default;
		controller->handler.dispatch = (delegate*<GFPaletteController*, int, long, double, long>)&HandleMainPaletteMessage;
		controller->documentPath = (sbyte*)Marshal.StringToHGlobalAnsi(documentPath);
		// The GCHandle keeps the form reachable from unmanaged memory so message 5 can close it
		// later.
		controller->palette = GCHandle.ToIntPtr(GCHandle.Alloc(palette));
		PaletteControllerInstance = controller;
		// Callers get the embedded handler; the handlers cast the controller's start back to a
		// handler, so the two addresses are used interchangeably.
		return &controller->handler;
	}

	internal static unsafe void ResetPaletteController()
	{
		GFPaletteController* controller = PaletteControllerInstance;
		if (controller != null)
		{
			DestroyPaletteController(controller, 1u);
		}
		PaletteControllerInstance = null;
	}

	internal static unsafe void* DestroyPaletteController(GFPaletteController* controller, uint flags)
	{
		DestructPaletteController(controller);
		if ((flags & 1u) != 0u)
		{
			@delete(controller);
		}
		return controller;
	}

	internal static unsafe long DispatchPaletteMessage(GFPaletteController* controller, int message, long longParam, double doubleParam)
	{
		// An inactive handler ignores every message and returns 0.
		if (!IsMessageHandlerActive((BridaTixMessageHandler*)controller))
		{
			return 0;
		}
		// Each native handler receives longParam cut to int; numbers outside 0–10 return 0.
		switch (message)
		{
			case 0:
				return HandleNoMessage(controller, message, (int)longParam, doubleParam);
			case 1:
				return HandleNewButtonMessage(controller, message, (int)longParam, doubleParam);
			case 2:
				return HandleDuplicateButtonMessage(controller, message, (int)longParam, doubleParam);
			case 3:
				return HandleRenameButtonMessage(controller, message, (int)longParam, doubleParam);
			case 4:
				return HandleDeleteButtonMessage(controller, message, (int)longParam, doubleParam);
			case 5:
				return HandleClearButtonMessage(controller, message, (int)longParam, doubleParam);
			case 6:
				return HandleImportButtonMessage(controller, message, (int)longParam, doubleParam);
			case 7:
				return HandleExportButtonMessage(controller, message, (int)longParam, doubleParam);
			case 8:
				return HandlePaletteInputMessage(controller, message, (int)longParam, doubleParam);
			case 9:
				return HandleIdlePaletteMessage(controller, message, (int)longParam, doubleParam);
			case 10:
				return HandleColorSchemeMenuMessage(controller, message, (int)longParam, doubleParam);
			default:
				return 0;
		}
	}

	/// <summary>
	/// The palette program's messages, numbered as MainPalette sends them: the options are kept in
	/// the model (3, the editor, is the model's value); Open (4) starts the chosen editor on the
	/// document with the options as arguments and closes the palette, Cancel (5) only closes it.
	/// </summary>
	internal static unsafe long HandleMainPaletteMessage(GFPaletteController* controller, int message, long longParam, double doubleParam)
	{
		if (!IsMessageHandlerActive((BridaTixMessageHandler*)controller))
		{
			return 0;
		}
		// PaletteModelInstance is dereferenced without a check, so the model must exist before
		// these messages come in.
		GFPaletteModel* model = PaletteModelInstance;
		switch (message)
		{
			// Messages 0, 1, 2 and 6 each store longParam, cut to int, in one option of the model.
			case 0:
				model->colorSpace = (int)longParam;
				break;
			case 1:
				model->fileFormat = (int)longParam;
				break;
			case 2:
				model->bitDepth = (int)longParam;
				break;
			case 3:
				SetPaletteModelValue(model, (int)longParam);
				break;
			case 4:
				// The document path is quoted so spaces in it survive. The numbers follow in a
				// fixed order that the editor reads by position.
				Process.Start(PaletteEditorPath(), $"\"{new string(controller->documentPath)}\" {model->photoshopID} {model->editCopy} {model->fileFormat} {model->colorSpace} {model->bitDepth} {model->stackWithOriginal}");
				goto case 5;
			case 5:
				((Form)GCHandle.FromIntPtr(controller->palette).Target).Close();
				break;
			case 6:
				model->stackWithOriginal = (int)longParam;
				break;
			case 7:
			// Message 7 sets editCopy to 0 and message 8 sets it to 1.
			case 8:
				model->editCopy = message - 7;
				break;
		}
		return 0;
	}

	/// <summary>
	/// The editor the palette hands documents to: a program installed beside the palette.
	/// </summary>
	internal static string PaletteEditorPath()
	{
		// The editor is looked up in the application's base directory, not the working directory.
		return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Editor.exe");
	}

	internal static unsafe int HandleIdlePaletteMessage(GFPaletteController* controller, int message, int longParam, double doubleParam)
	{
		// Message 9 comes here through DispatchPaletteMessage; the result is always 0.
		OnPaletteIdle(controller);
		return 0;
	}

	internal static unsafe GFPaletteModel* CreatePaletteModel()
	{
		// Every option starts at 0 until a message sets it.
		GFPaletteModel* model = (GFPaletteModel*)Marshal.AllocHGlobal(sizeof(GFPaletteModel));
		*model = default;
		PaletteModelInstance = model;
		return model;
	}

	internal static unsafe void ResetPaletteModel()
	{
		GFPaletteModel* model = PaletteModelInstance;
		if (model != null)
		{
			DestroyPaletteModel(model, 1u);
		}
		PaletteModelInstance = null;
	}

	internal static unsafe void* DestroyPaletteModel(GFPaletteModel* model, uint flags)
	{
		DestructPaletteModel(model);
		if ((flags & 1u) != 0u)
		{
			@delete(model);
		}
		return model;
	}

	internal static unsafe long HandleErrorDialogMessage(BridaTixErrorDialogController* controller, int message, long longParam, double doubleParam)
	{
		return 0L;
	}

	/// <summary>
	/// The report is begun before the message is written.
	/// </summary>
	internal static unsafe void ReportFatalMessage(sbyte* msg)
	{
		BeginFatalReport();
		WriteFatalMessage(msg);
	}

	internal static unsafe sbyte* GetEmptyListViewText(BridaTixAutoSizeHierListViewWrapper* wrapper)
	{
		return null;
	}

	internal static unsafe void SetNativeButtonEnabled(BridaTixNativeButton* button, bool value)
	{
	}

	internal static unsafe void SetNativePopUpTag(BridaTixNativePopUpButton* button, int tag)
	{
	}

	internal static unsafe void SetNativePopUpItemEnabled(BridaTixNativePopUpButton* button, int index, bool enable)
	{
	}

	internal static unsafe bool IsNativePopUpItemEnabled(BridaTixNativePopUpButton* button, int index)
	{
		return true;
	}

	/// <summary>
	/// Each of these three statics is null while no instance exists; the Reset methods set it back
	/// to null.
	/// </summary>
	internal static unsafe GFArgList* ArgListInstance;

	internal static unsafe GFPaletteController* PaletteControllerInstance;

	internal static unsafe GFPaletteModel* PaletteModelInstance;

	/// <summary>
	/// Holds the address of the npos value that RemoveLastPathComponent passes to EraseRange and
	/// FindLast.
	/// </summary>
	internal static unsafe void* StringNpos;

	/// <summary>
	/// Allocated once as a single NUL byte and shared by GetCString and GetResourceText, so callers
	/// must not free it or write to it.
	/// </summary>
	private static readonly IntPtr EmptyText = Marshal.StringToHGlobalAnsi(string.Empty);

	/// <summary>
	/// The one loader of the numbered UI strings. Their table is not part of this source, so every
	/// number gives the empty string; GetFilterString, GetUIString, WGDStr, GetResourceString,
	/// GetEncodedString, GfExports.GetString and LoadString reach it.
	/// </summary>
	internal static unsafe sbyte* GetResourceText(int strID)
	{
		return (sbyte*)EmptyText;
	}

	internal static unsafe sbyte* GetUIString(int strID)
	{
		// GetUIString and the two methods below only forward the number to GetResourceText.
		return GetResourceText(strID);
	}

	internal static unsafe sbyte* WGDStr(int strID)
	{
		return GetResourceText(strID);
	}

	internal static unsafe sbyte* GetEncodedString(int strID)
	{
		return GetResourceText(strID);
	}

	/// <summary>
	/// DestroyArgList runs this native destructor before it decides whether to free the storage.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void DestructArgList(GFArgList* argList);

	/// <summary>
	/// DestroyPaletteController runs this before freeing the controller. It is the only place the
	/// controller's own resources are released.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void DestructPaletteController(GFPaletteController* controller);

	/// <summary>
	/// The model holds only values, so nothing is left to destruct before its storage is freed.
	/// </summary>
	public static unsafe void DestructPaletteModel(GFPaletteModel* model)
	{
	}

	/// <summary>
	/// Both palette dispatchers test this flag before handling any message.
	/// </summary>
	public static unsafe bool IsMessageHandlerActive(BridaTixMessageHandler* handler)
	{
		return handler->active;
	}

	/// <summary>
	/// HandleIdlePaletteMessage calls this for message 9.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void OnPaletteIdle(GFPaletteController* controller);

	/// <summary>
	/// This handler and the nine below are the native targets that DispatchPaletteMessage chooses
	/// by message number 0 to 10, except 9.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int HandleNoMessage(GFPaletteController* controller, int message, int longParam, double doubleParam);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int HandleNewButtonMessage(GFPaletteController* controller, int message, int longParam, double doubleParam);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int HandleDuplicateButtonMessage(GFPaletteController* controller, int message, int longParam, double doubleParam);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int HandleRenameButtonMessage(GFPaletteController* controller, int message, int longParam, double doubleParam);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int HandleDeleteButtonMessage(GFPaletteController* controller, int message, int longParam, double doubleParam);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int HandleClearButtonMessage(GFPaletteController* controller, int message, int longParam, double doubleParam);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int HandleImportButtonMessage(GFPaletteController* controller, int message, int longParam, double doubleParam);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int HandleExportButtonMessage(GFPaletteController* controller, int message, int longParam, double doubleParam);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int HandlePaletteInputMessage(GFPaletteController* controller, int message, int longParam, double doubleParam);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int HandleColorSchemeMenuMessage(GFPaletteController* controller, int message, int longParam, double doubleParam);

	/// <summary>
	/// ReportFatalMessage calls this before WriteFatalMessage.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void BeginFatalReport();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void WriteFatalMessage(sbyte* msg);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void InitButtonHandle(ButtonHandle* a, ButtonHandle* b);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void FreeButtonHandle(ButtonHandle* a);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void InitCheckBoxHandle(CheckBoxHandle* a, CheckBoxHandle* b);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void FreeCheckBoxHandle(CheckBoxHandle* a);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void InitLabelHandle(LabelHandle* a, LabelHandle* b);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void FreeLabelHandle(LabelHandle* a);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void InitPopUpButtonHandle(PopUpButtonHandle* a, PopUpButtonHandle* b);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void FreePopUpButtonHandle(PopUpButtonHandle* a);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void InitRadioButtonHandle(RadioButtonHandle* a, RadioButtonHandle* b);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void FreeRadioButtonHandle(RadioButtonHandle* a);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void AssignAllocatorBase(std.LockHandle* a, std.LockHandle* b);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void AssignJg(std.RefCountedHandle* a, std.RefCountedHandle* b);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void AssignHashAllocator(std.TimerHandle* a, std.TimerHandle* b);
}
