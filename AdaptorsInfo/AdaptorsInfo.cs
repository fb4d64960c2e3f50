using System.Runtime.InteropServices;

namespace AdaptorsInfoDevice
{
	public class Adaptors
	{
		//检索指定网卡属性并填充指定的固定信息结构和IP_ADDR_STRING数据结构链表。
		[DllImport("iphlpapi.dll")]//DllImport用指示.NET 运行时从非托管的 DLL 中导出，并自动封送数据。
		extern static int GetAdaptersInfo(byte[] pAdapterInfo, ref uint pOutBufLen);//在IP Helper API上面的说明语句后，申明了GetAdaptersInfo方法，该方法通过local adapter接受一个结构列表。注意：申明必须事先声明为静态的。
		public Adaptors()
		{}

		//Records of the adapters, 640 bytes each (32-bit IP_ADAPTER_INFO), one after another; Next (at 0) is 0 in the last one.
		private static byte[] AdaptersInfo()
		{
			uint size = 0;
			byte[] buffer = null;
			int result = GetAdaptersInfo(buffer, ref size);
			while (result == 111)//ERROR_BUFFER_OVERFLOW: size holds the size needed
			{
				buffer = new byte[size];
				result = GetAdaptersInfo(buffer, ref size);
			}
			return result == 0 ? buffer : new byte[0];
		}

		public int AdaptorCount()
		{
			byte[] buffer = AdaptersInfo();
			int count = 0;
			if (buffer.Length > 0)
				for (count = 1; System.BitConverter.ToUInt32(buffer, (count - 1) * 640) != 0; count++) ;
			return count;
		}

		public byte[] AdaptorAt(int index)
		{
			byte[] record = new byte[640];
			System.Array.Copy(AdaptersInfo(), index * 640, record, 0, 640);
			return record;
		}
		#region 版本信息
		/// <summary>
		/// 获取当前类库版本号。
		/// 返回：当前类库版本号。
		/// </summary>
		public double DllVersion
		{
			get
			{
				return 1.0;
			}
		}
		#endregion

	}
}
