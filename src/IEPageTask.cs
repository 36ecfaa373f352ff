using System;
using System.Xml;
using Sdp.InterfaceFramework.Common;




namespace StatisticsBrowser
{
    /// <summary>
    /// IE浏览器类型采集模块
    /// </summary>
    public class IEPageTask : IEgg
    {
        public event EggDataEventHandler EggDataEvent;
        public event EggMessageEventHandler EggMessageEvent;
        private XmlNode eggConfigNode = null;
        #region 成员属性 Status Basket
        private EggStatus _status = EggStatus.Stoped;
       
        
        private IBasket _basket;

      
        public EggStatus Status
        {
            get { return _status; }
        }

        
        public IBasket Basket
        {
            get { return _basket; }
            set { _basket = value; }
        }
        #endregion

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="eggConfigNode">如果插件有配置文件，此节点将传入参数</param>
        public IEPageTask(XmlNode eggConfigNode)
        {
        }



        /// <summary>
        /// The XmlNode constructor ignores its argument, so both constructors leave the same state.
        /// </summary>
        public IEPageTask()
        {
         
        }

        /// <summary>
        /// 每一个模块插件开始执行的方法
        /// </summary>
        /// <param name="node">工序节点，如果插件有配置文件，此节点将传入参数</param>
        public void _Start(XmlNode node)
        {
            _status = EggStatus.Starting;
            try
            {
                CIEPage page = new CIEPage();
                string BrowserName = page.IEPage();
                string ProcMatch = page.getProc().ToString();
                    // The record reads like "BW:browser,PROC:1". BrowserName may be null, which
                    // concatenates as an empty string.
                    FireEggDataEvent("BW:" + BrowserName + ",PROC:" + ProcMatch, "TaskRecord");
                _status = EggStatus.Started;
            }
            catch (Exception ex)
            {
                // Status is set before rethrowing so the host sees the failure. "throw ex" resets
                // the stack trace to this line.
                _status = EggStatus.Shutdowned;
                throw ex;
            }
        }

        internal void FireEggDataEvent(string data, string methodName)
        {
            EggDataEventArgs eventArgs = new EggDataEventArgs(data, methodName);
            this.OnEggDataEvent(eventArgs);
        }
        /// <summary>
        /// 引发数据事件（当获得了数据并且需要交给后续模块处理的时候引发），插件开发者请勿修改此方法
        /// </summary>
        /// <param name="e">事件参数</param>
        protected virtual void OnEggDataEvent(EggDataEventArgs e)
        {
            // Without subscribers the record is silently dropped.
            if (this.EggDataEvent != null) this.EggDataEvent(this, e);
        }

        public void _Stop()
        {
            _status = EggStatus.Stoped;
        }

        public void _ProcessMessage(string s)
        {
        }
    }
}
