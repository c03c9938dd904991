/*
 * Declares a void callback type that takes one boolean login flag.
 */
using System.Net.Sockets;
using System.Windows.Forms;
using System.Timers;
using System.Security.Cryptography;
using System.Web.Script.Serialization;

namespace GameClient
{
    public delegate void LoginDelegate(bool isLogin);
}
