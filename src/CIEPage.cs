using System;
using System.Diagnostics;
using Microsoft.Win32;



namespace StatisticsBrowser
{
    class CIEPage//从模块IEBrowser复制过来的，此模块用于测试得到IE浏览器的类型
    {
        public string IEPage()
        {
            string IEName = null;
            try
            {
                string keyPath = @"HKEY_CLASSES_ROOT\http\shell\open\command";//注册表URL类型的路径
                      
                // Registry.GetValue returns null when the key is missing, so ToString throws and
                // the catch returns null.
                IEName = Registry.GetValue(keyPath, "", "").ToString();//得到IE名称      
                int beginIndex = IEName.LastIndexOf('\\') + 1;
                int endIndex = IEName.LastIndexOf('.');
                // For a value like "C:\Apps\browser.exe" -1, the slice runs from after the last
                // backslash to the last dot, giving "browser". With no dot, endIndex is -1 and
                // Substring throws, so the catch returns the untrimmed registry string.
                IEName = IEName.Substring(beginIndex, endIndex - beginIndex); //截取得到IE名称
                return IEName.ToLower();
            }
            catch
            {
                return IEName;
            }
        }
        public int getProc()//foreach匹配进程，具体思路是得到Process[] 的长度，每个运行进程为Process,MainModule属性为主模块，获得ModuleName(文字型）
        {//然后和barclientview.exe匹配。
            try
            {
                Process[] processes = Process.GetProcesses();
                for (int i = 0; i < processes.Length; i++)
                {
                    // Ids 0 and 4 are skipped up front because reading their MainModule would only
                    // throw.
                    if(processes[i].Id!=4 && processes[i].Id!=0)//若Process为系统进程名须跳过
                    {
                        // MainModule throws for processes this one cannot open, so each failure is
                        // swallowed and the scan goes on.
                        try
                        {
                            string module=processes[i].MainModule.ModuleName;//弹出进程的主模块                           
                            if (module.ToLower() == "barclientview.exe")             
                                return 1;                      
                        }
                        catch (Exception)//出现异常跳过（ModuleName）
                        {
                        }
                        finally
                        {
                            processes[i].Dispose();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }       
            // Returns 0 both when no match exists and when enumerating processes failed.
            return 0;
        }
    }
}
