// A small replacement of the outside CoreFoundation library, which cannot be had here: the calls
// the plug-in makes, on managed objects. A CF pointer is a GCHandle (as IntPtr) to a string, a
// number, a List of CF pointers (array), a Dictionary of CF pointers by key (dictionary), a Uri
// (URL) or a byte[] (data). Retain and release count on it; the last release frees the handle and
// releases what an array or dictionary holds. Property lists are read and written as XML by the
// plist-cil package.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Claunia.PropertyList;

internal static unsafe class CoreFoundation
{
	private static readonly Dictionary<IntPtr, int> retainCounts = new Dictionary<IntPtr, int>();

	private static readonly Dictionary<string, IntPtr> constantStrings = new Dictionary<string, IntPtr>();

	private static object target(void* cf) => GCHandle.FromIntPtr((IntPtr)cf).Target;

	/// <summary>
	/// Toll-free bridge: a new CF object (retain count 1) for a managed string, number, Uri
	/// (URL) or byte[] (data).
	/// </summary>
	internal static void* CFBridgingRetain(object value)
	{
		IntPtr cf = GCHandle.ToIntPtr(GCHandle.Alloc(value));
		retainCounts[cf] = 1;
		return (void*)cf;
	}

	/// <summary>
	/// Toll-free bridge the other way (a __bridge cast): the managed object behind a CF pointer, or
	/// null for null; ownership does not change.
	/// </summary>
	internal static object Bridge(void* cf) => cf == null ? null : target(cf);

	/// <summary>
	/// The CFSTR macro: one string object per text, never freed.
	/// </summary>
	internal static __CFString* CFSTR(string text)
	{
		if (!constantStrings.ContainsKey(text))
			constantStrings[text] = (IntPtr)CFBridgingRetain(text);
		return (__CFString*)constantStrings[text];
	}

	internal static void* CFRetain(void* cf)
	{
		retainCounts[(IntPtr)cf]++;
		return cf;
	}

	internal static void CFRelease(void* cf)
	{
		if (--retainCounts[(IntPtr)cf] > 0)
			return;
		retainCounts.Remove((IntPtr)cf);
		object value = target(cf);
		if (value is List<IntPtr>)
			CFArrayRemoveAllValues((__CFArray*)cf);
		if (value is Dictionary<string, IntPtr> dictionary)
			foreach (IntPtr held in dictionary.Values)
				CFRelease((void*)held);
		GCHandle.FromIntPtr((IntPtr)cf).Free();
	}

	/// <summary>
	/// The array retains what is appended and releases it when removed (kCFTypeArrayCallBacks).
	/// </summary>
	internal static __CFArray* CFArrayCreateMutable(__CFAllocator* allocator, long capacity, CFArrayCallBacks* callBacks)
	{
		return (__CFArray*)CFBridgingRetain(new List<IntPtr>());
	}

	internal static long CFArrayGetCount(__CFArray* array) => ((List<IntPtr>)target(array)).Count;

	internal static void* CFArrayGetValueAtIndex(__CFArray* array, long index) => (void*)((List<IntPtr>)target(array))[(int)index];

	internal static void CFArrayAppendValue(__CFArray* array, void* value)
	{
		((List<IntPtr>)target(array)).Add((IntPtr)CFRetain(value));
	}

	internal static void CFArrayRemoveAllValues(__CFArray* array)
	{
		List<IntPtr> values = (List<IntPtr>)target(array);
		foreach (IntPtr held in values)
			CFRelease((void*)held);
		values.Clear();
	}

	/// <summary>
	/// Keys are strings, copied; values are retained (kCFTypeDictionaryValueCallBacks).
	/// </summary>
	internal static __CFDictionary* CFDictionaryCreateMutable(__CFAllocator* allocator, long capacity, CFDictionaryKeyCallBacks* keyCallBacks, CFDictionaryValueCallBacks* valueCallBacks)
	{
		return (__CFDictionary*)CFBridgingRetain(new Dictionary<string, IntPtr>());
	}

	internal static void* CFDictionaryGetValue(__CFDictionary* dictionary, void* key)
	{
		IntPtr value;
		return ((Dictionary<string, IntPtr>)target(dictionary)).TryGetValue((string)target(key), out value) ? (void*)value : null;
	}

	internal static void CFDictionarySetValue(__CFDictionary* dictionary, void* key, void* value)
	{
		Dictionary<string, IntPtr> values = (Dictionary<string, IntPtr>)target(dictionary);
		void* old = CFDictionaryGetValue(dictionary, key);
		values[(string)target(key)] = (IntPtr)CFRetain(value);
		if (old != null)
			CFRelease(old);
	}

	/// <summary>
	/// Reads the file's bytes into a new data object; false when there is no such file.
	/// </summary>
	internal static byte CFURLCreateDataAndPropertiesFromResource(__CFAllocator* allocator, __CFURL* url, __CFData** resourceData, __CFDictionary** properties, __CFArray* desiredProperties, int* errorCode)
	{
		string path = ((Uri)target(url)).LocalPath;
		if (!File.Exists(path))
			return 0;
		*resourceData = (__CFData*)CFBridgingRetain(File.ReadAllBytes(path));
		return 1;
	}

	internal static byte CFURLWriteDataAndPropertiesToResource(__CFURL* url, __CFData* dataToWrite, __CFDictionary* propertiesToWrite, int* errorCode)
	{
		File.WriteAllBytes(((Uri)target(url)).LocalPath, (byte[])target(dataToWrite));
		return 1;
	}

	/// <summary>
	/// Parses an XML property list into new objects (containers are mutable); null when the data
	/// is no property list.
	/// </summary>
	internal static void* CFPropertyListCreateFromXMLData(__CFAllocator* allocator, __CFData* xmlData, ulong mutabilityOption, __CFString** errorString)
	{
		try
		{
			return fromPropertyList(PropertyListParser.Parse((byte[])target(xmlData)));
		}
		catch (Exception)
		{
			return null;
		}
	}

	internal static __CFData* CFPropertyListCreateXMLData(__CFAllocator* allocator, void* propertyList)
	{
		return (__CFData*)CFBridgingRetain(Encoding.UTF8.GetBytes(toPropertyList(propertyList).ToXmlPropertyList()));
	}

	// New objects go straight into their container, which so holds their one retain.
	private static void* fromPropertyList(NSObject value)
	{
		if (value is NSArray plistArray)
		{
			List<IntPtr> array = new List<IntPtr>();
			foreach (NSObject element in plistArray)
				array.Add((IntPtr)fromPropertyList(element));
			return CFBridgingRetain(array);
		}
		if (value is NSDictionary plistDictionary)
		{
			Dictionary<string, IntPtr> dictionary = new Dictionary<string, IntPtr>();
			foreach (KeyValuePair<string, NSObject> entry in plistDictionary)
				dictionary[entry.Key] = (IntPtr)fromPropertyList(entry.Value);
			return CFBridgingRetain(dictionary);
		}
		return CFBridgingRetain(value.ToObject());
	}

	private static NSObject toPropertyList(void* cf)
	{
		object value = target(cf);
		if (value is List<IntPtr> array)
		{
			NSArray plistArray = new NSArray();
			foreach (IntPtr element in array)
				plistArray.Add(toPropertyList((void*)element));
			return plistArray;
		}
		if (value is Dictionary<string, IntPtr> dictionary)
		{
			NSDictionary plistDictionary = new NSDictionary();
			foreach (KeyValuePair<string, IntPtr> entry in dictionary)
				plistDictionary.Add(entry.Key, toPropertyList((void*)entry.Value));
			return plistDictionary;
		}
		return NSObject.Wrap(value);
	}
}
