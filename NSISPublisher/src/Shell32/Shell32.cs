/*
 * Declares COM interop views of shell folder interfaces, matched to the type library by GUID
 * through TypeIdentifier; a Folder's Items() yields FolderItems, whose Item(index) returns a
 * FolderItem exposing its link as a late-bound object.
 */
namespace Shell32
{
	using System;
	using System.Runtime.InteropServices;
	using System.Reflection;

	[ComImport, TypeIdentifier, Guid("BBCBDE60-C3FF-11CE-8350-444553540000"), DefaultMember("Title")]
	public interface Folder
	{
		[DispId(0x60020004)][return: MarshalAs(UnmanagedType.Interface)]
		FolderItems Items();
	}

	[ComImport, TypeIdentifier, Guid("FAC32C80-CBE4-11CE-8350-444553540000"), DefaultMember("Name")]
	public interface FolderItem
	{
		object GetLink
		{
			[DispId(0x60020005)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}
	}

	[ComImport, Guid("744129E0-CBE5-11CE-8350-444553540000"), TypeIdentifier]
	public interface FolderItems : System.Collections.IEnumerable
	{
		[DispId(0x60020003)][return: MarshalAs(UnmanagedType.Interface)]
		FolderItem Item([In, Optional, MarshalAs(UnmanagedType.Struct)] object index);
	}
}
