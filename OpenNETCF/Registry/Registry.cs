/*
 * Reads and writes the Windows CE registry through coredll.dll calls. RootKey must be called
 * first, because each key operation opens the named subkey relative to the stored root handle. The
 * operation then makes its native calls, closes the handle again and, in most methods, turns a
 * non-zero return into an exception. No opened key is kept between calls, so each method stands
 * alone once the root is set. Values are converted between .NET types and the raw REG_SZ,
 * REG_MULTI_SZ, REG_DWORD and REG_BINARY layouts, with strings held as UTF-16 with terminating
 * nulls.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Text;
using System.ComponentModel;

namespace Registry
{
	public class Registry : System.MarshalByRefObject, IDisposable
	{
		public double DLLVersion{ get{return 2.01;}}

		#region pinvoke

		private enum KeyDisposition{CreatedNewKey = 1,OpenedExistingKey = 2}

		[FlagsAttribute]
		private enum RegOptions{NonVolatile = 0,Volatile = 1}

		/// <summary>
		/// The enumeration loops stop only when the native call returns this code for an index past
		/// the last entry.
		/// </summary>
		private const int ERROR_NO_MORE_ITEMS = 259;

		/// <summary>
		/// The numbers match the type codes the native calls report and accept. GetValue switches
		/// on them, and any other type yields null.
		/// </summary>
		private enum RegistryValueKind
		{
			Unknown = 0,
			REG_SZ = 1,
			REG_EXPAND_SZ = 2,
			REG_BINARY = 3,
			REG_DWORD = 4,
			REG_MULTI_SZ = 7
		}

		/// <summary>
		/// These are the predefined root handles to pass to RootKey; until one is set, the stored
		/// handle is 0.
		/// </summary>
		public const uint rtClassesRoot  = 0x80000000;
		public const uint rtCurrentUser  = 0x80000001;
		public const uint rtLocalMachine = 0x80000002;
		public const uint rtUsers        = 0x80000003;

		[DllImport("coredll.dll", SetLastError=true)] private static extern int RegOpenKeyEx(uint hKey, string lpSubKey, int ulOptions, int samDesired,ref uint phkResult);
		[DllImport("coredll.dll", SetLastError=true)]private static extern int RegCreateKeyEx(uint hKey, string lpSubKey, int lpReserved, string lpClass,RegOptions dwOptions, int samDesired,IntPtr lpSecurityAttributes,ref uint phkResult, ref KeyDisposition lpdwDisposition);
		/// <summary>
		/// The enumeration imports marshal as Unicode so names land in the char[] buffers, and the
		/// zero arguments skip class name, type and data.
		/// </summary>
		[DllImport("coredll.dll", SetLastError=true, CharSet=CharSet.Unicode)] private static extern  int RegEnumKeyEx(uint hKey,int iIndex,char[]  sKeyName,ref int iKeyNameLen,int  iReservedZero,byte[]  sClassName,int  iClassNameLenZero,int  iFiletimeZero);
		[DllImport("coredll.dll", SetLastError=true, CharSet=CharSet.Unicode)]private static extern  int RegEnumValue(uint hKey,int iIndex,char[] sValueName,ref int iValueNameLen,int iReservedZero,int iTypeZero,byte[] byData,int iDataLenZero);
		[DllImport("coredll.dll", SetLastError=true)] private static extern  int RegQueryInfoKey(uint hKey,char[] lpClass,ref int lpcbClass,int reservedZero,out int cSubkey,out int iMaxSubkeyLen,out int lpcbMaxSubkeyClassLen,out int cValueNames,out int iMaxValueNameLen,out int iMaxValueLen,int securityDescriptorZero,int lastWriteTimeZero);
		[DllImport("coredll.dll", SetLastError=true)] private static extern  int RegQueryValueEx(uint hKey, string lpValueName, int lpReserved, ref RegistryValueKind lpType, byte[] lpData, ref int lpcbData);
		/// <summary>
		/// Bound to the wide-character entry point so value names marshal as UTF-16, matching the
		/// Unicode byte arrays the Set methods build.
		/// </summary>
		[DllImport("coredll.dll", EntryPoint="RegSetValueExW", SetLastError=true)] private static extern int RegSetValueEx(uint hKey, string lpValueName, int lpReserved, RegistryValueKind lpType, byte[] lpData, int lpcbData);
		[DllImport("coredll.dll", SetLastError=true)] private static extern  int RegCloseKey(uint hKey);
		[DllImport("coredll.dll", SetLastError=true)]private static extern  int RegDeleteKey(uint hKey,string keyName);
		[DllImport("coredll.dll", SetLastError=true)]private static extern  int RegDeleteValue(uint hKey,string valueName);
		[DllImport("coredll.dll", SetLastError=true)]private static extern  int RegFlushKey(uint hKey);
		#endregion

		/// <summary>
		/// Root handle set by RootKey. Every subkey path is resolved against it, and this class
		/// never closes it.
		/// </summary>
		uint m_handle;
		
		public void RootKey(uint Root)
		{
			m_handle=Root;
		
		}


		public Registry()
		{
		}

		//closes a reg key and sets it's handle to 0 (closed)
		private void Close(uint handle)
		{
			// Each handle opened or created here is passed to this method, and a failed close
			// throws ExternalException.
			int retval = RegCloseKey(handle);
			if(retval == 0)
			{
				handle = (uint)0;
				return;
			}
			else//error occured
				throw new System.Runtime.InteropServices.ExternalException("Error closing RegistryKey");
		}

		//create a new subkey
		public void CreateSubKey(string SubKey,string NewSubKey)    
		{
			// The parent is closed before the result is checked, so it is released even when
			// creation fails; the new key's handle is closed only after success.
			uint lkey = 0;
			uint parent=OpenSubKey(SubKey);
			KeyDisposition disposition= (KeyDisposition)0;
			RegOptions options = RegOptions.NonVolatile ;

			int retval = RegCreateKeyEx(
				parent, 
				NewSubKey,
				0,
				null,
				options,
				0,
				(IntPtr)0,
				ref lkey,
				ref disposition);
			Close(parent);
			if(retval != 0)
				throw new System.Runtime.InteropServices.ExternalException("An error occured creating the registry key.");

			Close(lkey);
		}



		//opens a subkey
		private uint OpenSubKey(string name)
		{
			uint handle=(uint) 0;
			// Zero options and a zero access mask are passed. Any non-zero return throws, so
			// callers never receive a failed handle.
			int retval= RegOpenKeyEx(m_handle,name,0,0,ref handle);
			if(retval == 0)
				return handle;
			else
				throw new System.Runtime.InteropServices.ExternalException("An error occured retrieving the registry key");
		}

		
		//deletes a subkey and all it's descendants
		public void DeleteSubKeyTree(string SubKey,string RemoveKey)
		{
			uint handle =OpenSubKey(SubKey);
			// A single RegDeleteKey removes RemoveKey under the opened SubKey, and the handle is
			// closed before the error check so it is also released on failure.
			int retval=RegDeleteKey(handle,RemoveKey);
			Close(handle);
			if(retval != 0)
				throw new System.Runtime.InteropServices.ExternalException("An error occured deleting the registry key");
		}

		//delete a subkey
		public void DeleteSubKey(string SubKey,string RemoveKey)
		{
			uint handle =OpenSubKey(SubKey);
			// Makes the same call as DeleteSubKeyTree.
			int retval=RegDeleteKey(handle,RemoveKey);
			Close(handle);
			if(retval != 0)
				throw new System.Runtime.InteropServices.ExternalException("An error occured deleting the registry key");
		}
		
		//retrieves an array of subkey names
		public string[] GetSubKeyNames(string SubKey)
		{
			uint root=OpenSubKey(SubKey);
			int result=0;			
			ArrayList values= new ArrayList();
 
			int index = 0;
			// name_len goes in as the buffer capacity and comes back as the name's length, so it
			// is reset to 256 before each call. The names are sorted at the end; for example,
			// subkeys "b" and "a" come back as ["a","b"].
			char[] name = new char[256];
			int name_len = name.Length;
			result=RegEnumKeyEx(root,index,name,ref name_len,0,null,0,0);
			while(result != ERROR_NO_MORE_ITEMS)
			{
				values.Add(new string(name,0,name_len));
				index++;
				name_len = name.Length;
				result=RegEnumKeyEx(root,index,name,ref name_len,0,null,0,0);
			}
			Close(root);
			values.Sort();

			return(string[])values.ToArray(typeof(string));
	}

		//retrieves the count of subkeys
		public int SubKeyCount(string SubKey)
		{
			uint root=OpenSubKey(SubKey);
			int subkeyCount=0;
			int valueCount=0;
			int iMaxSubkeyLen=0;
			int iMaxValueNameLen=0;
			int iMaxValueLen=0;
			int classLen=256; 
			char[] name = new char[classLen];

			// Only the subkey count is returned and the other outputs are discarded; the handle is
			// closed on both paths.
			int retval=RegQueryInfoKey(root,name,ref classLen,0,out subkeyCount,out iMaxSubkeyLen,out iMaxValueNameLen,out valueCount,out iMaxValueNameLen,out iMaxValueLen,0,0);
			if(retval == 0)
			{
				Close(root);
				return subkeyCount;
			}
			else
			{
				Close(root);
				throw new System.Runtime.InteropServices.ExternalException("Error retrieving registry properties");
			}

		}

		public string GetString(string SubKey,string ValueName)
		{
			// A null from GetValue becomes an empty string, and a value of a non-string type makes
			// the cast throw.
			object o= GetValue(SubKey,ValueName);
			if(o != null)
				return (string)o;
			else
				return "";
		
		}
		/// <summary>
		/// These casts need the stored type to match: REG_MULTI_SZ for string[], REG_BINARY for
		/// byte[], and REG_DWORD with at least four bytes for int.
		/// </summary>
		public string[] GetStringsArray(string SubKey,string ValueName)
		{
			return (string[])GetValue( SubKey, ValueName);
		}
		public byte[] GetBytesArray(string SubKey,string ValueName)
		{
			return (byte[])GetValue( SubKey, ValueName);
		}

		public int GetInt(string SubKey,string ValueName)
		{
			return (int)GetValue( SubKey, ValueName);
		}

		public object GetValue(string SubKey,string ValueName)
		{
			RegistryValueKind lpType;
			uint handle=OpenSubKey(SubKey);

			//determine reg key type
			lpType = new RegistryValueKind();
			byte[] lpData;
			int bufferSize=0;
			// The first query, with a null buffer, only reports the type and the needed size in
			// bufferSize. A return of 87 ends the method here with null.
			int result= RegQueryValueEx(handle,ValueName,0,ref lpType,null,ref bufferSize);
			if(result == 87)
			{
				Close(handle);
				return null;
			}

			// The second query fills a buffer of exactly the reported size.
			lpData = new byte[bufferSize];
			result= RegQueryValueEx(handle,ValueName,0,ref lpType,lpData,ref bufferSize);
		

			Close(handle);

			switch(lpType)
			{
				case RegistryValueKind.REG_BINARY:
					return lpData;
				case RegistryValueKind.REG_DWORD:

					// Data shorter than four bytes yields its first byte as a boxed byte;
					// otherwise the first four bytes are read as an Int32 in machine byte order.
					if (bufferSize < 4)
						return lpData[0];
					else
						return BitConverter.ToInt32(lpData,0);
				case RegistryValueKind.REG_SZ:
				case RegistryValueKind.REG_EXPAND_SZ:
					// The UTF-16 bytes are decoded and cut at the first null, so the 8 bytes of
					// "abc\0" give "abc".
					string retSZ = System.Text.Encoding.Unicode.GetString(lpData,0,bufferSize);
					retSZ = retSZ.Substring(0,retSZ.IndexOf('\0'));
					return retSZ;
				case RegistryValueKind.REG_MULTI_SZ:
					string ret = System.Text.Encoding.Unicode.GetString(lpData,0,bufferSize);
					// The text is cut at the double null that ends the list and then split on the
					// single '\0' that new char[1] holds. For example, "a\0b\0\0" becomes "a\0b"
					// and then ["a","b"].
					ret = ret.Substring(0,ret.IndexOf("\0\0"));
					//split on null char
					char[] split = new char[1];
					return ret.Split(split);
				default:
					return null;
			}
		}
		
		
		
		public string GetValueKind(string SubKey,string ValueName)
		{
			uint handle=OpenSubKey(SubKey);

			//determine reg key type
			RegistryValueKind lpType = new RegistryValueKind();
			int bufferSize=0;
			// Only the size query is made, and the enum member name, such as REG_DWORD, is
			// returned as text. A type code with no member comes back as its number.
			int result =RegQueryValueEx(handle,ValueName,0,ref lpType,null,ref bufferSize);
			Close(handle);
			if(result != 0 )
				throw new Win32Exception(Marshal.GetLastWin32Error(),"Error retrieving value type");

			return lpType.ToString();
		}

		public void SetStringValue(string SubKey,string ValueName,string Value)
		{
			RegistryValueKind lpType = RegistryValueKind.REG_SZ;
			// An explicit null terminator is appended, so "abc" is stored as 8 bytes.
			byte[] data=System.Text.Encoding.Unicode.GetBytes(Value+"\0");
			
			int bufferSize = data.Length;
			uint handle=OpenSubKey(SubKey);

			int retval = RegSetValueEx(handle, ValueName, 0, // reserved is always must be zero
				lpType,data,bufferSize);

			Close(handle);

			if(retval != 0)
				throw new Win32Exception(Marshal.GetLastWin32Error(),"Error writing to the RegistryKey");		

		}

		public void SetDWordValue(string SubKey, string ValueName, int Value)
		{
			RegistryValueKind lpType = RegistryValueKind.REG_DWORD;
			// The int is reinterpreted as unsigned before conversion, so -1 is stored as the four
			// bytes FF FF FF FF.
			byte[] data=BitConverter.GetBytes((UInt32)Value);
			
			int bufferSize = data.Length;
			uint handle=OpenSubKey(SubKey);

			int retval = RegSetValueEx(handle, ValueName,0, // reserved is always must be zero
				lpType,data,bufferSize);

			Close(handle);

			if(retval != 0)
				throw new Win32Exception(Marshal.GetLastWin32Error(),"Error writing to the RegistryKey");		
		}

		public void SetBinaryValue(string SubKey,string ValueName,byte[] Value)
		{
			RegistryValueKind lpType = RegistryValueKind.REG_BINARY;
			// The caller's array is passed on as it is, and a null Value fails at data.Length.
			byte[] data=Value;
			
			int bufferSize=data.Length;
			uint handle=OpenSubKey(SubKey);

			int retval=RegSetValueEx(handle, ValueName,0, // reserved, ignored
				lpType,data,bufferSize);

			Close(handle);
			if(retval != 0)
				throw new Win32Exception(Marshal.GetLastWin32Error(),"Error writing to the RegistryKey");		
		}

		public void SetMultiStringValue(string SubKey,string ValueName, string[] Value)
		{
			RegistryValueKind lpType = RegistryValueKind.REG_MULTI_SZ;
			byte[] data;
			StringBuilder s= new StringBuilder();
			// Each string gets its own terminator and one more ends the list, so ["a","b"] becomes
			// "a\0b\0\0", which is 10 bytes in UTF-16.
			foreach(string m in Value)
				s.Append(m + "\0");
			s.Append("\0");
			data=System.Text.Encoding.Unicode.GetBytes(s.ToString());

			
			int bufferSize=data.Length;
			uint handle=OpenSubKey(SubKey);

			int retval = RegSetValueEx(handle, ValueName,0, // reserved is always must be zero
				lpType,data,bufferSize);

			Close(handle);

			if(retval != 0)
				throw new Win32Exception(Marshal.GetLastWin32Error(),"Error writing to the RegistryKey");		
		}

		public void DeleteValue(string SubKey,string ValueName)
		{
		
			uint handle=OpenSubKey(SubKey);

			int retval=RegDeleteValue(handle,ValueName);
			Close(handle);
			// A return of 87 becomes ArgumentException, and any other failure becomes
			// ExternalException.
			if(retval == 87)
				throw new System.ArgumentException("name is not a valid reference to a value (and throwOnMissingValue is true) or name is null");
			if(retval != 0)
				throw new System.Runtime.InteropServices.ExternalException("An error occured deleting the value");
		}


		public string[] GetValueNames(string SubKey)
		{
			uint handle=OpenSubKey(SubKey);
			int result=0;			
			ArrayList values= new ArrayList();
 
			int index = 0;
			char[] name = new char[256];
			int name_len = name.Length;
			// Uses the same buffer protocol as GetSubKeyNames: the length is reset to 256 before
			// each call and the names are sorted at the end.
			result=RegEnumValue(handle,index,name,ref name_len,0,0,null,0);
			while(result != ERROR_NO_MORE_ITEMS)
			{
				values.Add(new string(name,0,name_len));
				index++;
				name_len = name.Length;
				result=RegEnumValue(handle,index,name,ref name_len,0,0,null,0);
			}
			Close(handle);
			values.Sort();

			return(string[])values.ToArray(typeof(string));
		}

		public int ValueCount(string SubKey)
		{

			uint handle=OpenSubKey(SubKey);
			int subkeyCount;
			int valueCount;
			int iMaxSubkeyLen;
			int iMaxValueNameLen;
			int iMaxValueLen;
			int classLen=256; 
			char[] name = new char[classLen];

			// Makes the same query as SubKeyCount but returns the value count.
			if( RegQueryInfoKey(handle,name,ref classLen,0,out subkeyCount,out iMaxSubkeyLen,out iMaxValueNameLen,out valueCount,out iMaxValueNameLen,out iMaxValueLen,0,0) == 0 ) 
			{
				Close(handle);
				return valueCount;
			}
			else
			{
				Close(handle);
				throw new System.Runtime.InteropServices.ExternalException("Error retrieving registry properties");
			}
		}

		/// <summary>
		/// No opened key is held between calls, so there is nothing to release.
		/// </summary>
		public void Dispose() {}

	}


}
