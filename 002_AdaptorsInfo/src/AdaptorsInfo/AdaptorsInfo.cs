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
