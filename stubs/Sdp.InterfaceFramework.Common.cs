// Stand-in for the host framework's contract assembly Sdp.InterfaceFramework.Common, which can't be
// had here: only the types and members that the egg uses.
using System;
using System.Xml;

namespace Sdp.InterfaceFramework.Common
{
    public enum EggStatus
    {
        Stoped,
        Starting,
        Started,
        Shutdowned
    }

    public interface IBasket
    {
    }

    public class EggDataEventArgs : EventArgs
    {
        public EggDataEventArgs(string data, string methodName)
        {
            Data = data;
            MethodName = methodName;
        }

        public string Data { get; private set; }

        public string MethodName { get; private set; }
    }

    public delegate void EggDataEventHandler(object sender, EggDataEventArgs e);

    public delegate void EggMessageEventHandler(object sender, EventArgs e);

    public interface IEgg
    {
        event EggDataEventHandler EggDataEvent;
        event EggMessageEventHandler EggMessageEvent;
        EggStatus Status { get; }
        IBasket Basket { get; set; }
        void _Start(XmlNode node);
        void _Stop();
        void _ProcessMessage(string s);
    }
}
