/*
 * Builds two multi-line display strings, a numbered list of group entries and a release-notes
 * page, in one shared static buffer. Both builders clear text_ver, push every line through atnl,
 * which appends the line and a newline, and then return the buffer. Because the buffer is shared,
 * each call discards what the previous call built. A string already handed back to a caller is
 * unaffected, since .NET strings are immutable. The two static fields at the end hold the
 * application name and a version label.
 */
using System;

namespace WakfuLancher
{
    public static class version
    {
        /// <summary>
        /// Holds the text being built. It starts as null, which += treats as an empty string, so
        /// atnl works even before either builder has reset it.
        /// </summary>
        public static string text_ver;
        /// <summary>
        /// Appends s followed by Environment.NewLine ("\r\n" on Windows). A null s adds only the
        /// newline because string concatenation treats null as empty, so atnl("") and atnl(null)
        /// both produce a blank line.
        /// </summary>
        public static void atnl(string s)//追加文本并换行
        {
            text_ver += s + System.Environment.NewLine;
        }
        /// <summary>
        /// Turns a semicolon-separated list into a page: a fixed header of notice lines padded with
        /// blank lines, then one numbered line per non-empty entry, each followed by a blank line.
        /// A null argument throws on Split before text_ver is touched, so the buffer keeps its
        /// previous contents in that case.
        /// </summary>
        public static string addQunText(string qun_text)
        {
            // Split keeps empty pieces, so a leading, trailing or doubled ';' yields "" entries,
            // which the loop below skips.
            string[] t_qun_text = qun_text.Split(';');
            // Reset first; otherwise this page would be appended after whatever the last builder
            // left in the shared buffer.
            text_ver = "";
            atnl("");
            atnl("QQ群收录没有门槛，没有被收录可联系我添加。");
            atnl("");
            atnl("");
            atnl("以下排名按收录时人数从高到低，国际服优先。");
            atnl("");
            atnl("");
            atnl("");

            // Numbering comes from the array index rather than a count of printed lines, so
            // skipped empty pieces leave gaps. For example, "a;;b;" splits into ["a","","b",""]
            // and prints "1. a" and "3. b". An empty input splits into [""] and yields the header
            // alone.
            for (int x = 0; x < t_qun_text.Length; x++)
            {
                if (t_qun_text[x] != "")
                {
                    atnl((x + 1).ToString() + ". " + t_qun_text[x]);
                    atnl("");
                }
            }

            // The caller gets a snapshot; a later call to either builder replaces text_ver but not
            // this returned value.
            return text_ver;
        }

        /// <summary>
        /// Builds the about page from three parts: a usage notice, a thanks line with member
        /// inserted verbatim (null becomes empty), and the release history, newest release first.
        /// The text is accumulated in and returned from the shared buffer.
        /// </summary>
        public static string addVerText(string member)
        {
            // Clears the buffer so a page built earlier by addQunText does not end up above this
            // one.
            text_ver = "";
            atnl("");
            atnl("版权声明: 非商业用途，可以自由传播、使用本软件和语言文件。");
            atnl("");
            atnl("");
            atnl("特别感谢: 汉化组成员 " + member + "。");
            atnl("");
            atnl("");
            atnl("");

    // Each release block has the same shape: two blank lines, a date indented by a fixed run of
    // spaces, a version heading ending in ':', and bullet lines indented by four spaces. A newer
    // release goes above this block in that shape to keep the newest-first order.
    atnl("                 2022-04-18");
    atnl("v2.3.9:");
    atnl("    - 修复国外线路异常。");

        atnl("");
        atnl("");
        atnl("                 2022-04-07");
        atnl("v2.3.8:");
        atnl("    - 游戏版本更新后无需重启汉化器。");

            atnl("");
            atnl("");
            atnl("                 2022-03-29");
            atnl("v2.3.7:");
            atnl("    - 修复语言包已是最新版仍会更新Bug。");

            atnl("");
            atnl("");
            atnl("                 2022-02-04");
            atnl("v2.3.6:");
            atnl("    - 更换国内线路，国内访问更稳定。");

atnl("");
atnl("");
atnl("                 2021-12-15");
atnl("v2.3.5:");
atnl("    - 修复游戏更新后，汉化版本错误。");

atnl("");
atnl("");
atnl("                 2021-12-09");
atnl("v2.3.3:");
atnl("    - 修复部分玩家不显示礼物盒。");

            atnl("");
            atnl("");
            atnl("                 2021-07-13");
            atnl("v2.3.2:");
            atnl("    - 修复官方平台始终启动汉化版的情况。");
            atnl("    - 增大Java内存默认值。");

            atnl("");
            atnl("");
            atnl("                 2020-12-14");
            atnl("v2.2.9:");
            atnl("    - 修复无法显示服务器图标。");

            atnl("");
            atnl("");
            atnl("                 2020-12-08");
            atnl("v2.2.8:");
            atnl("    - 修复Beta版卸载后启动报错。");

            atnl("");
            atnl("");
            atnl("                 2020-07-16");
            atnl("v2.2.7:");
            atnl("    - 增强语言包下载错误提示。");
            atnl("    - 修复国内线路自动更新语言包失效。");
            atnl("    - 修复Bug,优化稳定性。");

            atnl("");
            atnl("");
            atnl("                 2020-07-08");
            atnl("v2.1.9:");
            atnl("    - 修复国内线路异常。");

            atnl("");
            atnl("");
            atnl("                 2020-06-21");
            atnl("v2.1.2:");
            atnl("    - 修复服务器异常时报错。");

            atnl("");
            atnl("");
            atnl("                 2020-06-09");
            atnl("v2.1.1:");
            atnl("    - 修复对测试服的支持。");
            atnl("    - 当从汉化器启动游戏，语言包选择测试服时进入测试服。");
            atnl("    - 当从游戏平台启动测试服，语言包默认测试服。");

            atnl("");
            atnl("");
            atnl("                 2020-05-29");
            atnl("v2.1.0:");
            atnl("    - 修复汉化英文语言包无法更新问题。");

            atnl("");
            atnl("");
            atnl("                 2020-01-20");
            atnl("v2.0.9:");
            atnl("    - 汉化启动器不再需要放在游戏目录中。");
            atnl("    - Java路径选择改为游戏路径。");

            atnl("");
            atnl("");
            atnl("                 2020-01-13");
            atnl("v2.0.8:");
            atnl("    - QQ群推荐方式改为QQ群名录。");

            atnl("");
            atnl("");
            atnl("                 2019-11-22");
            atnl("v2.0.7:");
            atnl("    - 修复Ankama平台更新后，汉化启动版本错误的问题。");

            atnl("");
            atnl("");
            atnl("                 2019-11-05");
            atnl("v2.0.6:");
            atnl("    - 尝试修复一个启动异常的情况。");

            atnl("");
            atnl("");
            atnl("                 2019-11-03");
            atnl("v2.0.5:");
            atnl("    - 支持Ankama新游戏平台。");
            atnl("    - 可直接通过游戏平台启动汉化的游戏，需开启汉化启动器。");
            atnl("    - 修复更新版本时显示Bug。");
            atnl("    - 优化启动器启动速度。");

            atnl("");
            atnl("");
            atnl("                 2019-02-15");
            atnl("v2.0.4:");
            atnl("    - 运行库升级到.net 4.0。");

            atnl("");
            atnl("");
            atnl("                 2019-01-08");
            atnl("v2.0.1:");
            atnl("    - 修复无法连接到服务器导致的卡死闪退等问题。");

            atnl("");
            atnl("");
            atnl("                 2018-12-24");
            atnl("v1.9.8:");
            atnl("    - 修复繁体系统无法自动升级。");

            atnl("");
            atnl("");
            atnl("                 2018-12-15");
            atnl("v1.9.7:");
            atnl("    - 修复不同时区日期识别Bug。");

            atnl("");
            atnl("");
            atnl("                 2018-12-14");
            atnl("v1.9.6:");
            atnl("    - 修复反复更新语言包Bug。");

            atnl("");
            atnl("");
            atnl("                 2018-12-13");
            atnl("v1.9.4:");
            atnl("    - 修复不自动更新语言包Bug。");

            atnl("");
            atnl("");
            atnl("                 2018-05-26");
            atnl("v1.8.4:");
            atnl("    - 增加测试服语言包。");

            atnl("");
            atnl("");
            atnl("                 2018-05-01");
            atnl("v1.7.9:");
            atnl("    - 修复商城无法打开。");

            atnl("");
            atnl("");
            atnl("                 2018-04-13");
            atnl("v1.7.6:");
            atnl("    - 支持单客户端多语言多开。");

            atnl("");
            atnl("");
            atnl("                 2018-04-12");
            atnl("v1.7.3:");
            atnl("    - 新增繁体中文和交易语言。");
            atnl("    - 修复版本错误Bug。");

            atnl("");
            atnl("");
            atnl("                 2018-04-09");
            atnl("v1.7.0:");
            atnl("    - 支持启动器自动升级。");
            atnl("    - 修复汉化版礼盒Bug。");

            atnl("");
            atnl("");
            atnl("                 2017-01-24");
            atnl("v1.6.0:");
            atnl("    - 至此版本，汉化启动器的功能已完备。");
            atnl("    - 感谢大家的使用和支持，祝游戏愉快！！");

            atnl("");
            atnl("");
            atnl("                 2017-01-21");
            atnl("v1.5.8:");
            atnl("    - 支持英文版显示中文。");

            atnl("");
            atnl("");
            atnl("                 2017-01-18");
            atnl("v1.5.6:");
            atnl("    - 增加清除账号缓存功能。");

            atnl("");
            atnl("");
            atnl("                 2017-01-03");
            atnl("v1.5.5:");
            atnl("    - 新年快乐，祝身体健康，家庭美满，学业进步，工作顺利!");
            atnl("    - 彻底解决比原版卡顿问题。");
            atnl("    - 支持登陆界面News。");
            atnl("    - 32位和64位Java路径分别显示。");

            atnl("");
            atnl("");
            atnl("                 2016-12-30");
            atnl("v1.5.4:");
            atnl("    - 自动安装64位Java和补丁。");
            atnl("    - 优化检查新版语言包和更新的界面逻辑。");

            atnl("");
            atnl("");
            atnl("                 2016-12-09");
            atnl("v1.5.2:");
            atnl("    - 正式支持64位Java。");

            atnl("");
            atnl("");
            atnl("                 2016-11-19");
            atnl("v1.5.1:");
            atnl("    - 优化内存设置。");
            atnl("    - 尝试性修复游戏贴图错误问题。");

            atnl("");
            atnl("");
            atnl("                 2016-11-06");
            atnl("v1.4.9:");
            atnl("    - 修复一个有更新但按钮不能点的问题。");
            atnl("    - 2016-11-06版中文语言包，修复公会Buff无法开启问题。");

            atnl("");
            atnl("");
            atnl("                 2016-11-03");
            atnl("v1.4.7:");
            atnl("    - 修复了两个可能导致启动器闪退的问题。");

            atnl("");
            atnl("");
            atnl("                 2016-10-28");
            atnl("v1.4.6:");
            atnl("    - 默认视距改为游戏默认值1.0。");
            atnl("    - 调整界面层级。");

            atnl("");
            atnl("");
            atnl("                 2016-10-27");
            atnl("v1.4.5:");
            atnl("    - 增加选择64位Java的警告提示。");
            atnl("    - 切换32位和64位Java时，Java默认路径会随之修改。");
            atnl("    - 增加中文语言包国内和国外下载选择。");
            // When two releases share a date, they are separated by a single blank line and the
            // second gets no date line of its own. The same layout recurs further down the
            // history.
            atnl("");
            atnl("v1.4.2:");
            atnl("    - 增加更详细的启动错误提示。");

            atnl("");
            atnl("");
            atnl("                 2016-10-26");
            atnl("v1.4.1:");
            atnl("    - 修复设置自动更新后，已是最新版也会更新的问题。");
            atnl("    - 修复1.4.0版启动时报错。");
            atnl("    - 修复1.4.0版游戏加载黑屏。");
            atnl("    - 增加版本说明页面。");

            atnl("");
            atnl("");
            atnl("                 2016-10-24");
            atnl("v1.4.0:");
            atnl("    - 修复1.3.0启动游戏时报错。");
            atnl("    - 新增中文语言包版本识别功能。");
            atnl("");
            atnl("v1.3.0:");
            atnl("    - 程序优化，增加稳定性。");
            atnl("    - 文件名不再带有版本号，方便替换时不必新建快捷方式。");

            atnl("");
            atnl("");
            atnl("                 2016-10-23");
            atnl("v1.2.0:");
            atnl("    - 修复内存过大导致Java启动失败。");
            atnl("");
            atnl("v1.1.0:");
            atnl("    - 修复Java路径黑框。");
            atnl("");
            atnl("v1.0.0:");
            atnl("    - 全新汉化启动器发布。");

            // Returns the notice, the thanks line and the full history as one string, with every
            // line, including the last, ending in a newline.
            return text_ver;
        }

        /// <summary>
        /// Plain public static fields rather than constants, so any code can reassign them at run
        /// time, and readers see the change.
        /// </summary>
        public static string appName = "Wakfu汉化启动器";
        /// <summary>
        /// Equals the first version heading that addVerText writes, but the two are separate
        /// literals, so changing one leaves the other unchanged.
        /// </summary>
        public static string appVer = "v2.3.9";
    }
}
