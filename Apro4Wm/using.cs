using FTP;
using Microsoft.WindowsCE.Forms;
using PopUp2;
using System.Net.Sockets;
using System.Windows.Forms;
using FMOD;
using BytesConverter;
using GPS;
namespace Telnorel { }
