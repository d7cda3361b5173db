/*
 * Shared static helpers for an ASP.NET site. Share renders HTML paging bars and notice pages,
 * escapes text for JavaScript, SQL literals, HTML and regex patterns, builds Oracle TO_DATE
 * fragments, strips HTML to plain text, and classifies a member by which configured department
 * contains them. The nested IO class maps between site-relative paths ("/a/b.jpg") and absolute
 * paths under one configured root folder. It also builds per-user encrypted download and display
 * URLs, moves attachments from temp folders into target folders, and swaps plain and encrypted
 * image links inside HTML. The nested ID class splits and joins chains of 36-character GUID
 * strings. Shared state comes from configuration read once in the static constructors, plus the
 * Session values ThemePath and OnLineUser, which several methods read directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Text;
using System.IO;
using System.Configuration;
using System.Text.RegularExpressions;
using System.Xml.Linq;

using EIIS;
using EIIS.Common;
using EIIS.Extensions;

/// <summary>
/// Static utility class. The three root department IDs are filled once from configuration and then
/// read by GetMemberType.
/// </summary>
public class Share
{
    /// <summary>  
    /// 岩征编委会ID
    /// </summary>
    public static string YzUnitRootId = string.Empty;
    /// <summary>  
    /// 业务代办主体(代理)ID
    /// </summary>
    public static string ProxyUnitRootId = string.Empty;
    /// <summary>
    /// 审查推委会ID
    /// </summary>
    public static string ZgUnitRootId = string.Empty;

    /// <summary>
    /// Runs once before the first use of any static member of Share. It loads the style
    /// dictionaries first, so every later helper can assume they are ready.
    /// </summary>
    static Share()
    {
        //加载所有风格字典
        PlatformManage.Style.Init();

        // A missing appSettings key yields null. GetMemberType then never matches that department,
        // because Equals against null is false.
        YzUnitRootId = ConfigurationManager.AppSettings["YZUnit"];
        ProxyUnitRootId = ConfigurationManager.AppSettings["ProxyUnit"];
        ZgUnitRootId = ConfigurationManager.AppSettings["ZgUnit"];
    }

    #region 分页
    /// <summary>
    /// Renders a GET form with first/previous/next/last links, a page dropdown and a page-size box.
    /// Record is the page size and RecordMax is the total record count. Both ref arguments are
    /// clamped and written back, so the caller should use them afterwards to fetch the right slice
    /// of data.
    /// </summary>
    public static string PageBreak(ref int Record, ref int PageNum, int RecordMax, string ActionURL, string Hidden)
    {
        int n1, i, temp_PageCount;
        StringBuilder sbPageBreakCode = new StringBuilder();

        // Clamps the page size into [1, RecordMax]. With RecordMax 0 the size first drops to 0 and
        // is then raised to 1 by the next check, so the later division never divides by zero.
        if (Record > RecordMax)
        {
            Record = RecordMax;
        }
        if (Record < 1)
        {
            Record = 1;
        }

        // Page count is a ceiling division. For example, 45 records at 10 per page gives 4
        // remainder 5, which becomes 5 pages. With zero records the count is 0.
        temp_PageCount = RecordMax / Record;
        if (RecordMax % Record > 0)
        {
            temp_PageCount++;
        }

        // Clamps the page number to the page count, then to at least 1. With zero records the page
        // count is 0, so PageNum ends as 1 while the display reads 1/0 and the dropdown has no
        // options.
        if (PageNum > temp_PageCount)
        {
            PageNum = temp_PageCount;
        }
        if (PageNum < 1)
        {
            PageNum = 1;
        }

        //开始区
        sbPageBreakCode.AppendFormat("<form method=\"get\" action=\"{0}\">", ActionURL);
        // Hidden is appended raw. The caller uses it to carry extra form fields, such as filters,
        // so they survive the GET submit.
        sbPageBreakCode.Append(Hidden);

        //左浮动开始
        sbPageBreakCode.Append("<div style=\"float: left;width:26%;padding: 10px 0px 0px 0px;text-align : center;\">");

        // n1 is the option preselected in the "go to" dropdown. It is the next page when one
        // exists and otherwise stays 1, so on the last page the dropdown shows page 1.
        n1 = 1;
        if (temp_PageCount > 1)
        {
            if (PageNum > 1)
            {
                // Each link climbs from the anchor through its div to the form, sets the form's
                // PageNum field and submits. The select below must keep the name PageNum, or
                // form.PageNum has nothing to bind to.
                sbPageBreakCode.Append("<a href=\"#\" onclick=\"JScript:this.parentNode.parentNode.PageNum.value='1';this.parentNode.parentNode.submit();return false;\">首页</a>&nbsp;");
                sbPageBreakCode.AppendFormat("<a href=\"#\" onclick=\"JScript:this.parentNode.parentNode.PageNum.value='{0}';this.parentNode.parentNode.submit();return false;\">前页</a>", PageNum - 1);
            }
            else
            {
                sbPageBreakCode.Append("首页&nbsp;前页");
            }
            if (PageNum < temp_PageCount)
            {
                sbPageBreakCode.AppendFormat("&nbsp;<a href=\"#\" onclick=\"JScript:this.parentNode.parentNode.PageNum.value='{0}';this.parentNode.parentNode.submit();return false;\">后页</a>&nbsp;", PageNum + 1);
                sbPageBreakCode.AppendFormat("<a href=\"#\" onclick=\"JScript:this.parentNode.parentNode.PageNum.value='{0}';this.parentNode.parentNode.submit();return false;\">尾页</a>", temp_PageCount);
                n1 = PageNum + 1;
            }
            else
            {
                sbPageBreakCode.AppendFormat("&nbsp;后页&nbsp;尾页");
            }
        }
        else
        {
            sbPageBreakCode.AppendFormat("首页&nbsp;前页&nbsp;后页&nbsp;尾页");
        }
        sbPageBreakCode.AppendFormat("</div>");
        //左浮动结束

        //右浮动开始
        sbPageBreakCode.AppendFormat("<div style=\"float: right;width:30%;text-align : center;\">转到:<select name=\"PageNum\">");
        // Emits one option per page, 1 through the page count, marking n1 as selected.
        i = 1;
        while (i <= temp_PageCount)
        {
            sbPageBreakCode.AppendFormat("<option value=\"{0}\"", i);
            if (i == n1)
            {
                sbPageBreakCode.Append(" selected=\"selected\"");
            }
            sbPageBreakCode.AppendFormat(">{0}</option>", i);
            i++;
        }

        // Needs Session["ThemePath"]. If it is absent, ToString throws a NullReferenceException,
        // and every method here that reads it behaves the same way.
        sbPageBreakCode.AppendFormat("</select>&nbsp;<button onclick=\"JScript:this.form.submit();\"><img border=\"0\" src=\"{0}/Images/Goto.Gif\" align=\"absbottom\" />&nbsp;翻页</button>", HttpContext.Current.Session["ThemePath"].ToString());
        sbPageBreakCode.Append("</div>");
        //右浮动结束

        sbPageBreakCode.Append("<div style=\"padding: 3px 0px 0px 0px;text-align : center;\">");
        // The text input named Record lets the user change the page size. On submit it comes back
        // as the Record argument of the next call.
        sbPageBreakCode.AppendFormat("共{0}条信息&nbsp;每页<input maxlength=\"4\" class=\"MyText\" valueType=\"integer\" type=\"text\" name=\"Record\" size=\"2\" value=\"{1}\" />条&nbsp;&nbsp;页次:<span style=\"font-weight:bold;color:red\">{2}</span>/{3}页", RecordMax, Record, PageNum, temp_PageCount);
        sbPageBreakCode.Append("</div></form>");

        return sbPageBreakCode.ToString();
    }
    #endregion

    //用于message.aspx 生成通知页面
    #region 生成通知页面
    public static string Message(string MTitle, string MNote)
    {
        // Builds a complete standalone HTML page: a title bar from strGetHeadbox, then MNote
        // centred in a framed box. MTitle and MNote are inserted as given, so any markup in them
        // is rendered.
        StringBuilder Message = new StringBuilder();

        Message.AppendFormat("<html><head><title>{0}</title><meta http-equiv='Content-Type' content='text/html; charset=gb2312'>", MTitle);
        Message.AppendFormat("<LINK href='{0}/CSS/Share.css' type=text/css rel=stylesheet></head>", HttpContext.Current.Session["ThemePath"].ToString());
        Message.AppendFormat("<body leftMargin=0 topMargin=0 MARGINHEIGHT=0 MARGINWIDTH=0>{0}", strGetHeadbox(MTitle));
        Message.Append("<br><br><br><br><TABLE WIDTH=100% BORDER=0 CELLSPACING=0 CELLPADDING=0><TR>");
        Message.Append("<td width=30%></td><TD><TABLE WIDTH=100% height=70 BORDER=2 bordercolor=#ff9900 CELLSPACING=0 CELLPADDING=0><tr><td><TABLE WIDTH=100% height=70 BORDER=0 CELLSPACING=0 CELLPADDING=0><TR bgcolor=#eeeeee>");
        Message.AppendFormat("<td>&nbsp;&nbsp;&nbsp;&nbsp;</td><td align=center nowrap>{0}</td><td>&nbsp;&nbsp;&nbsp;&nbsp;</td></tr></table></td></tr></table></td><td width=30%></td></tr></table>", MNote);
        Message.Append("<br><br></BODY></HTML>");

        return Message.ToString();
    }

    /// <summary>
    /// Returns a single-row table with the themed background image and red text prefixed by an
    /// asterisk. The argument is inserted as HTML.
    /// </summary>
    public static string strGetHeadbox(string HTML)
    {
        StringBuilder strHTML = new StringBuilder();

        strHTML.Append("<table width='100%' height='30' cellspacing='0' cellpadding='0'>");
        strHTML.Append("<tr valign=center>");

        strHTML.AppendFormat("<td style=\"background-image: url({0}/Images/bg1.jpg);color: red;font-size: 12px\" align=left valign=center ID=\"strGetHeadbox\">&nbsp;*&nbsp;{1}</td>", HttpContext.Current.Session["ThemePath"].ToString(), HTML);

        strHTML.Append("</tr></table>");

        return strHTML.ToString();
    }

    /// <summary>
    /// 生成通知页面有按钮模版
    /// </summary>
    /// <param name="Title">文字</param>
    /// <param name="HTML">右边按钮 </param>    
    /// <returns></returns>
    public static string strGetHeadboxButton(string Title, string HTML)
    {
        // Same bar as strGetHeadbox but split into two cells. Title is left-aligned and the HTML
        // argument (typically buttons) is right-aligned.
        StringBuilder strHTML = new StringBuilder();
        strHTML.Append("<table width=\"100%\" height=\"30\" cellspacing=\"0\" cellpadding=\"0\"><tr valign=center>");
        strHTML.AppendFormat("<td style=\"background-image: url({0}/Images/bg1.jpg);color: red;font-size: 12px;\"><table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\"><tr>", HttpContext.Current.Session["ThemePath"]);
        strHTML.AppendFormat("<td align=left valign=center style=\"color: red;font-size: 12px\">&nbsp;*&nbsp;{0}</td>", Title);
        strHTML.AppendFormat("<td align=right valign=center style=\"color: red;font-size: 12px\">{0}&nbsp;</td>", HTML);
        strHTML.Append("</tr></table></td></tr></table>");

        return strHTML.ToString();
    }
    #endregion


    #region 在JS文件中显示Doc文档
    /// <summary>
    /// Escapes text for use inside a quoted JavaScript string, such as document.write output. Null,
    /// empty or whitespace-only input returns an empty string.
    /// </summary>
    public static string ShowDocToWrite(string content)
    {
        if (content == null || content.Trim() == "")
        {
            return "";
        }
        // Backslashes are doubled first. If this ran later, the backslashes added by the other
        // replacements would be doubled again.
        content = content.Replace("\\", "\\\\");
        // Escaping "/" turns "</script>" into "<\/script>", which stops embedded markup from
        // closing the surrounding script block.
        content = content.Replace("/", "\\/");
        content = content.Replace("\r", "\\r");
        content = content.Replace("\n", "\\n");
        content = content.Replace("'", "\\'");
        content = content.Replace("\"", "\\\"");
        return content;
    }
    #endregion

    #region 替换入库字符串
    /// <summary>
    /// Doubles single quotes so the text can sit inside a '...' SQL literal. For example, O'Neil
    /// becomes O''Neil. Whitespace-only input returns an empty string, not the original.
    /// </summary>
    public static string CleanUpStrWriteBase(string content)
    {
        if (content == null || content.Trim() == "")
        {
            return "";
        }
        return content.Replace("'", "''");
    }
    #endregion

    #region 清理输出字符串
    /// <summary>
    /// HTML-encodes text for output. Null, empty or whitespace-only input yields an empty string.
    /// </summary>
    public static string FormatStr(string content)
    {
        if (content == null || content.Trim() == "")
        {
            return "";
        }
        // "&" must be replaced first. Otherwise the "&" inside the entities produced by the later
        // steps would be encoded again.
        content = content.Replace("&", "&amp;");
        content = content.Replace("<", "&lt;");
        content = content.Replace(">", "&gt;");
        // Every space becomes &nbsp;, so runs of spaces keep their width in the page.
        content = content.Replace(" ", "&nbsp;");
        content = content.Replace("\"", "&quot;");
        return content;
    }
    #endregion

    #region 转换成Oracle日期格式
    public static string GetORACLEDateString(DateTime vDate, string interval)
    {
        // Builds an Oracle TO_DATE literal truncated to the unit given by interval: Y year, M
        // month, D day, H hour, N minute, anything else seconds. A null interval throws at
        // ToUpper. Month, day and time parts are not zero-padded.
        string returnValue = "";
        //TO_DATE('01-07-2007 17:05:58','dd-mm-yyyy hh24:mi:ss')

        switch (interval.ToUpper())
        {
            case "Y":
                returnValue = "TO_DATE('" + vDate.Year.ToString() + "', 'yyyy')";
                break;
            case "M":
                returnValue = "TO_DATE('" + vDate.Year.ToString() + "-" + vDate.Month.ToString() + "', 'yyyy-mm')";
                break;
            case "D":
                returnValue = "TO_DATE('" + vDate.Year.ToString() + "-" + vDate.Month.ToString() + "-" + vDate.Day.ToString() + "', 'yyyy-mm-dd')";
                break;
            case "H":
                returnValue = "TO_DATE('" + vDate.Year.ToString() + "-" + vDate.Month.ToString() + "-" + vDate.Day.ToString() + " " + vDate.Hour.ToString() + "', 'yyyy-mm-dd hh24')";
                break;
            case "N":
                returnValue = "TO_DATE('" + vDate.Year.ToString() + "-" + vDate.Month.ToString() + "-" + vDate.Day.ToString() + " " + vDate.Hour.ToString() + ":" + vDate.Minute.ToString() + "', 'yyyy-mm-dd hh24:mi')";
                break;
            // Any unrecognised interval letter, including an empty string, falls through to full
            // second precision.
            default:
                returnValue = "TO_DATE('" + vDate.Year.ToString() + "-" + vDate.Month.ToString() + "-" + vDate.Day.ToString() + " " + vDate.Hour.ToString() + ":" + vDate.Minute.ToString() + ":" + vDate.Second.ToString() + "', 'yyyy-mm-dd hh24:mi:ss')";
                break;
        }
        return returnValue;
    }
    #endregion

    #region 日期字段转换成Oracle日期格式
    public static string GetORACLEDateFieldString(string vField, string interval)
    {
        // Wraps an Oracle column or expression in TO_CHAR and then TO_DATE, which truncates it to
        // the chosen unit so it can be compared with GetORACLEDateString output at the same
        // interval. vField is inserted verbatim.
        string returnValue = "";

        switch (interval.ToUpper())
        {
            case "Y":
                returnValue = "TO_DATE(TO_CHAR(" + vField + ",'yyyy'), 'yyyy')";
                break;
            case "M":
                returnValue = "TO_DATE(TO_CHAR(" + vField + ",'yyyy-mm'), 'yyyy-mm')";
                break;
            case "D":
                returnValue = "TO_DATE(TO_CHAR(" + vField + ",'yyyy-mm-dd'), 'yyyy-mm-dd')";
                break;
            case "H":
                returnValue = "TO_DATE(TO_CHAR(" + vField + ",'yyyy-mm-dd hh24'), 'yyyy-mm-dd hh24')";
                break;
            case "N":
                returnValue = "TO_DATE(TO_CHAR(" + vField + ",'yyyy-mm-dd hh24:mi'), 'yyyy-mm-dd hh24:mi')";
                break;
            default:
                returnValue = "TO_DATE(TO_CHAR(" + vField + ",'yyyy-mm-dd hh24:mi:ss'), 'yyyy-mm-dd hh24:mi:ss')";
                break;
        }
        return returnValue;
    }
    #endregion


    #region 清理无效附件
    /// <summary>
    /// 清理无效附件 该方法已过时，请使用 IO.GetCleanAccessories 方法！
    /// </summary>
    /// <param name="defaultPath">默认文件所在的目录(相对)</param>
    /// <param name="pendingAccessories">待选文件 格式：/PublicFunction/FileManage/Download.ashx?Code=SPSF6m0D29ufB6AMUZKG21WI7DkBByKUsPdXEElnRrK0AQk/BXH5TS/SK3x0efrlpLXzgWfxq/AKlenp3Vr87gE68vwTJw==:D:\Portal\UploadFiles\default\20080719\11E24AF6-2101-45F6-AB9D-D9EC0CACE597%20-%20副本.jpg|D:\Portal\UploadFiles\default\20080719\DEFB46B4-5925-4B21-AC7E-C708004C56B3%20-%20副本.jpg:D:\Portal\UploadFiles\default\20080719\11E24AF6-2101-45F6-AB9D-D9EC0CACE597%20-%20副本.jpg</param>
    /// <returns>有效文件列表 格式：D:\Portal\UploadFiles\default\20080719\11E24AF6-2101-45F6-AB9D-D9EC0CACE597%20-%20副本.jpg|D:\Portal\UploadFiles\default\20080719\DEFB46B4-5925-4B21-AC7E-C708004C56B3%20-%20副本.jpg</returns>
    public static string ClearUpAccessories(string defaultPath, string pendingAccessories)
    {
        // Always throws and points to the replacement method. The same applies to the other stubs
        // below that throw.
        throw new Exception("该方法已过时，请使用 IO.GetCleanAccessories 方法！");
    }
    #endregion

    #region 附件存储时间文件夹名称 该方法已作废！
    /// <summary>
    ///  为所有上传波形图像文件创建一个备份路径(该方法转移到超级网格页面处理)
    ///  取消方法所有调用
    /// </summary>
    /// <param name="DateStr"></param>
    /// <returns></returns>
    public static string GetBackupDateFolder(DateTime DateStr)
    {
        throw new Exception("该方法已作废！");
    }
    #endregion



    /// <summary>
    /// 转换相对路径为绝对路径 该方法已过时，请使用 IO.GetAbsolutePath 方法！
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public static string GetPhysicalPath(string path)
    {
        throw new Exception("该方法已过时，请使用 IO.GetAbsolutePath 方法！");
    }

    #region 计算文件和文件夹的大小(以Byte为单位) 
    /// <summary>
    /// 计算文件和文件夹的大小Byte 该方法已过时，请使用 IO.GetSize 方法！
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public static long GetFolderSize(string path)
    {
        throw new Exception("该方法已过时，请使用 IO.GetSize 方法！");
    }
    #endregion

    #region 进行特殊字符替换
    /// <summary>
    /// 将一般字符串转换成符合正则表达式要求的字符串
    /// </summary>
    /// <param name="content">一般字符串</param>
    /// <returns>符合正则表达式要求的字符串</returns>
    public static string GetRegexByString(string content) //将文本中的特殊字符进行处理，将特殊字符处理为符合正则表达式的规则
    {
        // Backslash is escaped first so the backslashes added for the other metacharacters are not
        // doubled. A null argument throws.
        content = content.Replace("\\", "\\\\");
        content = content.Replace(".", "\\.");
        content = content.Replace("$", "\\$");
        content = content.Replace("^", "\\^");
        content = content.Replace("{", "\\{");
        content = content.Replace("[", "\\[");
        content = content.Replace("(", "\\(");
        content = content.Replace("|", "\\|");
        content = content.Replace(")", "\\)");
        content = content.Replace("*", "\\*");
        content = content.Replace("+", "\\+");
        content = content.Replace("?", "\\?");
        return content;
    }
    #endregion

    #region 清理Html文本中的有效数据
    /// <summary>
    /// 提取Html文本中的纯文本
    /// </summary>
    /// <param name="source">Html文本</param>
    /// <returns>字符串</returns>
    public static string GetTextByHTML(string source) //清理Html文本中的有效数据
    {
        // Turns HTML into plain text. td tags become spaces, br and li become line breaks, tr and
        // p become paragraph breaks, all other tags are dropped and common entities are decoded. A
        // null source throws.
        string result;
        // Newlines and tabs become spaces first. Without this, "." in the head, script and style
        // patterns would not match across lines and those blocks would survive.
        result = source.Replace("\r", " ");
        result = result.Replace("\n", " ");
        result = result.Replace("\t", " ");
        // The greedy .* removes everything from the first <head> to the last </head>.
        result = Regex.Replace(result, "(<head>).*(</head>)", string.Empty, RegexOptions.IgnoreCase);
        // Opening script and style tags are first normalised to bare <script> or <style>. That
        // lets the lazy removal patterns that follow match them whatever attributes they carry.
        result = Regex.Replace(result, "<( )*script([^>])*>", "<script>", RegexOptions.IgnoreCase);
        result = Regex.Replace(result, "(<script>).*?(</script>)", string.Empty, RegexOptions.IgnoreCase);
        result = Regex.Replace(result, "<( )*style([^>])*>", "<style>", RegexOptions.IgnoreCase);
        result = Regex.Replace(result, "(<style>).*?(</style>)", string.Empty, RegexOptions.IgnoreCase);

        //增加表格列取值后的分隔符格式（空格符）、换行符格式(回车符)。
        result = Regex.Replace(result, "<( )*td([^>])*>", " ", RegexOptions.IgnoreCase);  //将td 替换成 空格

        // br and li give one break (\r), while tr and p give two (\r\r). The last steps of the
        // method collapse these into \r\n.
        result = Regex.Replace(result, "<( )*br( )*>", "\r", RegexOptions.IgnoreCase);  //将br 替换成 回车符
        result = Regex.Replace(result, "<( )*li( )*>", "\r", RegexOptions.IgnoreCase);
        result = Regex.Replace(result, "<( )*tr([^>])*>", "\r\r", RegexOptions.IgnoreCase);
        result = Regex.Replace(result, "<( )*p([^>])*>", "\r\r", RegexOptions.IgnoreCase);
        // Removes every remaining tag. This must run after the tag-to-break replacements above, or
        // those tags would already be gone.
        result = Regex.Replace(result, "<[^>]*>", string.Empty, RegexOptions.IgnoreCase);//清除所有的HTML标识
        // &amp; is decoded before &lt; and &gt;, so "&amp;lt;" ends up as "<".
        result = Regex.Replace(result, "&amp;", "&", RegexOptions.IgnoreCase);
        result = Regex.Replace(result, "&nbsp;", " ", RegexOptions.IgnoreCase);
        result = Regex.Replace(result, "&lt;", "<", RegexOptions.IgnoreCase);
        result = Regex.Replace(result, "&gt;", ">", RegexOptions.IgnoreCase);
        // Drops any other entity of 2 to 6 characters between "&" and ";", such as &copy;.
        result = Regex.Replace(result, "&(.{2,6});", string.Empty, RegexOptions.IgnoreCase);  //清除HTML转意标识
        // Collapses runs of spaces into one. Spaces standing alone between two \r are then
        // removed.
        result = Regex.Replace(result, " ( )+", " ");//删除多余的空格
        result = Regex.Replace(result, "(\r)( )+(\r)", "\r\r");//删除多余的空格符
        // Each run of \r\r pairs becomes a single \r\n. A lone \r from br or li is left as it is.
        result = Regex.Replace(result, "(\\r\\r)+", "\r\n");//删除多余的空格符
        return result;
    }
    #endregion

    #region 用户类型

    /// <summary>
    /// Returns 1, 2 or 3 when memId is found under the configured YZUnit, ProxyUnit or ZgUnit
    /// department, and 0 otherwise. The checks run in that order and the first match wins, so a
    /// member of several departments gets the lowest code.
    /// </summary>
    public static int GetMemberType(Guid memId)
    {
        int result = 0;
        // Member.Members supplies an XML tree of Dept elements containing Personnel elements. Both
        // are matched by their ID attribute.
        XElement users = Member.Members; //获取人员基本信息

        //获取验证满单成员的人员列表
        #region
        XElement signDept = users.Descendants("Dept").Where(d => d.Attribute("ID").Value.Equals(YzUnitRootId, StringComparison.CurrentCultureIgnoreCase)).FirstOrDefault();
        // Descendants also searches nested departments, so people in sub-departments count as
        // members. An element without an ID attribute makes .Value throw.
        if (signDept != null && signDept.Descendants("Personnel").Where(d => d.Attribute("ID").Value.Equals(memId.ToString().ToLower(), StringComparison.CurrentCultureIgnoreCase)).FirstOrDefault() != null)
        {
            return 1;
        }
        #endregion

        //获取审批满单成员的人员列表
        #region
        XElement proxyDept = users.Descendants("Dept").Where(d => d.Attribute("ID").Value.Equals(ProxyUnitRootId, StringComparison.CurrentCultureIgnoreCase)).FirstOrDefault();
        if (proxyDept != null && proxyDept.Descendants("Personnel").Where(d => d.Attribute("ID").Value.Equals(memId.ToString().ToLower(), StringComparison.CurrentCultureIgnoreCase)).FirstOrDefault() != null)
        {
            return 2;
        }
        #endregion

        //获取拟定满单成员的人员列表
        #region
        XElement regDept = users.Descendants("Dept").Where(d => d.Attribute("ID").Value.Equals(ZgUnitRootId, StringComparison.CurrentCultureIgnoreCase)).FirstOrDefault();
        if (regDept != null && regDept.Descendants("Personnel").Where(d => d.Attribute("ID").Value.Equals(memId.ToString().ToLower(), StringComparison.CurrentCultureIgnoreCase)).FirstOrDefault() != null)
        {
            return 3;
        }
        #endregion

        // Reached only when none of the three departments contains the member, or when their IDs
        // are missing from configuration.
        return result;
    }

    /// <summary>
    /// 是否是岩征编委会_人员
    /// </summary>
    /// <param name="memId"></param>
    /// <returns></returns>
    public bool IsYZUnit(Guid memId)
    {
        // An instance method, unlike GetMemberType, so it needs a Share instance. It recomputes
        // the full lookup on every call.
        return GetMemberType(memId).Equals(1);
    }

    /// <summary>
    /// 是否是业务代办主体_人员
    /// </summary>
    /// <param name="memId"></param>
    /// <returns></returns>
    public bool IsProxyUnit(Guid memId)
    {
        return GetMemberType(memId).Equals(2);
    }

    /// <summary>
    /// 是否是审查委员会_人员
    /// </summary>
    /// <param name="memId"></param>
    /// <returns></returns>
    public bool IsZgUnit(Guid memId)
    {
        return GetMemberType(memId).Equals(3);
    }

    /// <summary>
    /// 其他单位_人员
    /// </summary>
    /// <param name="memId"></param>
    /// <returns></returns>
    public bool IsFgwUnit(Guid memId)
    {
        // True for anyone not found in any of the three configured departments.
        return GetMemberType(memId).Equals(0);
    }
    #endregion
    
    /// <summary>
    /// 现在文件路径处理
    /// </summary>
    public class IO
    {
        /// <summary>
        /// 显示URL加密键值
        /// </summary>
        public const string DisplayUrlKey = "YOUR_DISPLAY_URL_KEY";
        /// <summary>
        /// 下载文件URL UrlEncode前缀
        /// </summary>
        public const string DownloadUrl = "/PublicFunction/FileManage/Download.ashx?Code=";
        /// <summary>
        /// 显示文件URL UrlEncode前缀
        /// </summary>
        public const string DisplayUrl = "/PublicFunction/FileManage/Display.ashx?Code=";
        /// <summary>
        /// 根目录(绝对路径)
        /// </summary>
        private static string RootPath;

        /// <summary>
        /// FileSavePath must be configured. A null value throws inside this initialiser, which
        /// makes every later use of IO fail.
        /// </summary>
        static IO()
        {
            RootPath = ConfigurationManager.AppSettings["FileSavePath"];
            // The root always ends with a separator. GetRelativePath relies on this when it cuts
            // at RootPath.Length - 1.
            RootPath = RootPath.EndsWith(Path.DirectorySeparatorChar.ToString()) ? RootPath : RootPath + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// 获取日期文件夹名称(服务器端)
        /// </summary>
        /// <param name="DateStr"></param>
        /// <returns></returns>
        public static string GetDateFolder(DateTime DateStr)
        {
            // Date folders are eight digits, year then month then day. The same form is used for
            // both accessory and temp paths.
            return DateStr.ToString("yyyyMMdd");
        }

        /// <summary>
        /// 判断是否是绝对路径
        /// </summary>
        /// <param name="Path"></param>
        /// <returns></returns>
        public static bool IsAbsolutePath(string Path)
        {
            // Only a case-insensitive prefix test against RootPath. An absolute path outside the
            // root is not treated as absolute here.
            return Path.StartsWith(RootPath, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 判断是否是相对路径
        /// </summary>
        /// <param name="Path"></param>
        /// <returns></returns>
        public static bool IsRelativePath(string Path)
        {
            // A path counts as relative only if it is non-blank, not under RootPath and free of
            // backslashes. So "/a/b.jpg" is relative, while "C:\x.jpg" is neither absolute nor
            // relative. A null path throws at Trim.
            bool IsRelative = false;
            if (Path.Trim() != string.Empty)
            {
                if (!IsAbsolutePath(Path))
                {
                    IsRelative = Path.IndexOf(@"\") < 0;
                }
            }
            return IsRelative;
        }

        /// <summary>
        /// 获取客户端相对路径(仅适用于Web)
        /// </summary>
        /// <param name="AbsolutePath"></param>
        /// <returns></returns>
        public static string GetRelativePath(string AbsolutePath)
        {
            if (IsAbsolutePath(AbsolutePath))
            {
                // Keeps the root's trailing separator as the leading slash. For example, root
                // "D:\Files\" (9 characters) and "D:\Files\a\b.jpg" give Substring(8), which is
                // "\a\b.jpg" and becomes "/a/b.jpg". Paths outside the root are returned
                // unchanged.
                return AbsolutePath.Substring(RootPath.Length - 1).Replace(@"\", @"/");
            }
            return AbsolutePath;
        }

        /// <summary>
        /// 获取服务器端绝对路径
        /// </summary>
        /// <param name="RelativePath"></param>
        /// <returns></returns>
        public static string GetAbsolutePath(string RelativePath)
        {
            if (IsRelativePath(RelativePath))
            {
                // Strips one leading "/" and switches to backslashes before appending to the root.
                // For example, "/a/b.jpg" becomes RootPath + "a\b.jpg".
                RelativePath = RelativePath.StartsWith("/") ? RelativePath.Substring(1) : RelativePath;
                string combined = RootPath + RelativePath.Replace(@"/", @"\");
                // When ".." appears, the path is normalised and must still lie under the root.
                // "/x/../y.jpg" resolves to root\y.jpg, while "/../y.jpg" throws
                // ArgumentException.
                if (combined.Contains(".."))
                {
                    string fullRoot = Path.GetFullPath(RootPath);
                    fullRoot = fullRoot.EndsWith(Path.DirectorySeparatorChar.ToString()) ? fullRoot : fullRoot + Path.DirectorySeparatorChar;
                    string fullPath = Path.GetFullPath(combined);
                    // A separator is appended before the prefix test so a path that resolves
                    // exactly to the root directory still passes.
                    if (!(fullPath + Path.DirectorySeparatorChar).StartsWith(fullRoot, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new ArgumentException("路径超出根目录范围", "RelativePath");
                    }
                    return fullPath;
                }
                return combined;
            }
            return RelativePath;
        }

        /// <summary>
        /// 获取附件存储相对路径(备份至以当前时间为依据的日期文件夹)
        /// </summary>
        /// <param name="date"></param>
        /// <param name="type"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string GetAccessoryRelativePath(DateTime date, string type, string code)
        {
            // Builds /Accessories/{date}/{type}/{code}/ with a leading and trailing slash. This is
            // the shape IsRelativePath and GetAbsolutePath expect.
            return "/Accessories/" + GetDateFolder(date) + "/" + type.Trim() + "/" + code.Trim() + "/";
        }

        /// <summary>
        /// 获取数据库备份文件相对路径
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string GetDatabaseRelativePath(string code)
        {
            return "/Database/" + code.Trim() + "/";
        }

        /// <summary>
        /// 获取根据用户ID不分目录的相对路径
        /// </summary>
        /// <param name="MemID"></param>
        /// <returns></returns>
        public static string GetTempRelativePath(string MemID)
        {
            // One temp folder per user per day. Repeated calls on the same day return the same
            // folder.
            return string.Format("/Temp/{0}/{1}/", GetDateFolder(DateTime.Now), MemID.Trim());
        }

        /// <summary>
        /// 获取根据用户ID分目录的相对路径
        /// </summary>
        /// <param name="MemID"></param>
        /// <returns></returns>
        public static string GetNewTempRelativePath(string MemID)
        {
            // Adds a fresh GUID level, so every call returns a new, empty folder under the user's
            // daily temp folder.
            return string.Format("/Temp/{0}/{1}/{2}/", GetDateFolder(DateTime.Now), MemID.Trim(), Guid.NewGuid());
        }

        /// <summary>
        /// 获取文件下载URL
        /// </summary>
        /// <param name="RelativePath"></param>
        /// <returns></returns>
        public static string GetDownloadUrl(string RelativePath)
        {
            // Returns an empty string unless the path is relative and the file exists. The path is
            // encrypted with the current user's key and URL-encoded after the download handler
            // prefix.
            if (IsRelativePath(RelativePath))
            {
                if (File.Exists(GetAbsolutePath(RelativePath)))
                {
                    // With no logged-in user, EncryptoRelativePath returns an empty string, so the
                    // URL is just the bare prefix.
                    return DownloadUrl + HttpContext.Current.Server.UrlEncode(EncryptoRelativePath(RelativePath));
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 获取文件显示URL
        /// </summary>
        /// <param name="RelativePath"></param>
        /// <returns></returns>
        public static string GetDisplayUrl(string RelativePath)
        {
            // Same as GetDownloadUrl but targets the display handler, which the HTML rewriting
            // methods below use for inline images.
            if (IsRelativePath(RelativePath))
            {
                if (File.Exists(GetAbsolutePath(RelativePath)))
                {
                    return DisplayUrl + HttpContext.Current.Server.UrlEncode(EncryptoRelativePath(RelativePath));
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 获取文件大小
        /// </summary>
        /// <param name="RelativePath"></param>
        /// <returns></returns>
        public static long GetSize(string RelativePath)
        {
            // Returns the byte length of a file, or the recursive total of all files in a
            // directory. It returns 0 when the path is not relative or does not exist.
            long result = 0;
            if (IsRelativePath(RelativePath))
            {
                string target = GetAbsolutePath(RelativePath);
                if (File.Exists(target))
                {
                    result = new FileInfo(target).Length;
                }
                else
                {
                    if (Directory.Exists(target))
                    {
                        // The sum covers files in all subdirectories. An empty directory gives 0.
                        result = new DirectoryInfo(target).GetFiles("*", SearchOption.AllDirectories).Sum(f => f.Length);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 查询附件列表并清理无效附件
        /// </summary>
        /// <param name="RelativeTargetPath">根目录(相对)</param>
        /// <param name="pendingAccessories">待选文件 格式：/PublicFunction/FileManage/Download.ashx?Code=SPSF6m0D29ufB6AMUZKG21WI7DkBByKUsPdXEElnRrK0AQk/BXH5TS/SK3x0efrlpLXzgWfxq/AKlenp3Vr87gE68vwTJw==:/2008/07/19/11E24AF6-2101-45F6-AB9D-D9EC0CACE597%20-%20副本.jpg|/2008/07/19/DEFB46B4-5925-4B21-AC7E-C708004C56B3%20-%20副本.jpg:2008/07/19/11E24AF6-2101-45F6-AB9D-D9EC0CACE597%20-%20副本.jpg</param>
        /// <returns>有效文件列表 格式：/2008/07/19/11E24AF6-2101-45F6-AB9D-D9EC0CACE597%20-%20副本.jpg|/2008/07/19/DEFB46B4-5925-4B21-AC7E-C708004C56B3%20-%20副本.jpg</returns>
        public static string GetCleanAccessories(string RelativeTargetPath, string pendingAccessories)
        {
            // pendingAccessories is "new1|new2:old1|old2". Old entries are deleted if they lie
            // inside the target folder. New entries are kept if already there, or copied in from
            // elsewhere under the root. The result is the "|"-joined relative paths of the kept
            // files. A null argument throws.
            if (pendingAccessories.Trim() == string.Empty)
            {
                return string.Empty;
            }
            // Splits on ":" into the new list (before) and the old list (after). Empty items
            // between "|" separators are dropped.
            string[] accessories = pendingAccessories.Split(':');
            string[] NewFiles = new string[0];
            string[] OldFiles = new string[0];
            if (accessories.Length > 0)
            {
                NewFiles = accessories[0].Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
            }
            if (accessories.Length > 1)
            {
                OldFiles = accessories[1].Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
            }
            string TargetPath = GetAbsolutePath(RelativeTargetPath);
            // The target is normalised with a trailing backslash, so prefix tests match whole
            // folder names only.
            TargetPath = Path.GetFullPath(TargetPath.EndsWith(@"\") ? TargetPath : TargetPath + @"\");
            bool TargetPathIsExists = Directory.Exists(TargetPath);
            //清理文件
            foreach (string OldItem in OldFiles)
            {
                // Only files under the target folder are deleted. Old entries pointing elsewhere
                // are ignored.
                string path = Path.GetFullPath(GetAbsolutePath(OldItem));
                if (path.StartsWith(TargetPath, StringComparison.CurrentCultureIgnoreCase))
                {
                    FileInfo fi2 = new FileInfo(path);
                    if (fi2.Exists)
                    {
                        fi2.Delete();
                    }
                }
            }
            // Example with target /Acc/x/ and input "/Temp/a.jpg|/Acc/x/b.jpg:/Acc/x/c.jpg": c.jpg
            // is deleted, b.jpg is kept, a.jpg is copied in, and the result is
            // "/Acc/x/b.jpg|/Acc/x/a.jpg".
            List<string> accessoriesList = new List<string>();
            foreach (string NewItem in NewFiles)// /2008/07/19/11E24AF6-2101-45F6-AB9D-D9EC0CACE597%20-%20副本.jpg
            {
                string path = Path.GetFullPath(GetAbsolutePath(NewItem));
                FileInfo fi = new FileInfo(path);
                // New files already inside the target are listed only if they exist. Missing ones
                // are silently dropped.
                if (path.StartsWith(TargetPath, StringComparison.CurrentCultureIgnoreCase))
                {
                    if (fi.Exists)
                    {
                        accessoriesList.Add(GetRelativePath(path));
                    }
                }
                else
                {
                    // Files outside the target are copied only if they exist and lie under the
                    // root. The target folder is created on the first such copy.
                    if (fi.Exists && IsAbsolutePath(path))
                    {
                        if (!TargetPathIsExists)
                        {
                            TargetPathIsExists = Directory.CreateDirectory(TargetPath).Exists;
                        }
                        // Copies flatten any subfolders into the target and overwrite an existing
                        // file with the same name. The copy's relative path is what gets listed.
                        accessoriesList.Add(GetRelativePath(fi.CopyTo(TargetPath + fi.Name, true).FullName));
                    }
                }
            }
            return string.Join("|", accessoriesList.ToArray());
        }

        /// <summary>
        /// 通过附件的存放路径获取附件列表(绝对路径)
        /// </summary>
        /// <param name="accessoriesRelativePath"></param>
        /// <returns></returns>
        public static string GetAccessoriesInfoByPath(string accessoriesRelativePath)
        {
            // Lists every file under the folder, recursively, as relative paths joined by "|". A
            // missing folder gives an empty string.
            List<string> accessoriesFileList = new List<string>();
            if (Directory.Exists(GetAbsolutePath(accessoriesRelativePath)))
            {
                string[] files = Directory.GetFiles(GetAbsolutePath(accessoriesRelativePath), "*", SearchOption.AllDirectories);
                foreach (string file in files)
                {
                    accessoriesFileList.Add(GetRelativePath(file));
                }
            }
            return string.Join("|", accessoriesFileList.ToArray());
        }

        /// <summary>
        /// 替换HTML源码(展示)
        /// </summary>
        /// <param name="RelativeTargetPath"></param>
        /// <param name="HTML"></param>
        /// <returns></returns>
        public static string GetDisplayHTML(string RelativeTargetPath, string HTML)
        {
            // Prepares stored HTML for display. Each plain display link DisplayUrl + relative path
            // is swapped for the encrypted per-user URL, for every file found in the target
            // folder.
            string TargetPath = GetAbsolutePath(RelativeTargetPath);
            TargetPath = TargetPath.EndsWith(@"\") ? TargetPath : TargetPath + @"\";
            DirectoryInfo DirInfo = new DirectoryInfo(TargetPath);
            if (DirInfo.Exists)
            {
                foreach (FileInfo fi in DirInfo.GetFiles("*", SearchOption.AllDirectories))
                {
                    string RelativeFileName = GetRelativePath(fi.FullName);
                    // Regex.Escape is needed because paths contain regex metacharacters such as
                    // "." and "\". The match ignores case.
                    HTML = Regex.Replace(HTML, Regex.Escape(DisplayUrl + RelativeFileName), GetDisplayUrl(RelativeFileName), RegexOptions.IgnoreCase);
                }
            }
            return HTML;
        }

        /// <summary>
        /// 替换HTML源码(保存)
        /// </summary>
        /// <param name="RelativeTargetPath"></param>
        /// <param name="RelativeTempPath"></param>
        /// <param name="HTML"></param>
        /// <returns></returns>
        public static string GetSaveHTML(string RelativeTargetPath, string RelativeTempPath, string HTML)
        {
            // Prepares edited HTML for storage. Temp files the HTML links to are copied into the
            // target, and every encrypted display URL is turned back into DisplayUrl + plain
            // relative path. The encryption depends on the current user, so only the plain form
            // stays valid after saving.
            string TempPath = GetAbsolutePath(RelativeTempPath);
            TempPath = TempPath.EndsWith(@"\") ? TempPath : TempPath + @"\";
            string TargetPath = GetAbsolutePath(RelativeTargetPath);
            TargetPath = TargetPath.EndsWith(@"\") ? TargetPath : TargetPath + @"\";
            bool TargetPathIsExists = Directory.Exists(TargetPath);
            // The temp pass is skipped when no temp path is given or when it is the same folder as
            // the target, which avoids copying a file onto itself.
            if (!string.IsNullOrEmpty(RelativeTempPath) && TempPath.ToLower() != TargetPath.ToLower())
            {
                DirectoryInfo TempDirInfo = new DirectoryInfo(TempPath);
                if (TempDirInfo.Exists)
                {
                    foreach (FileInfo fi in TempDirInfo.GetFiles("*", SearchOption.AllDirectories))
                    {
                        // Rebuilds the encrypted URL the editor would have inserted for this temp
                        // file. The file is moved only if the HTML actually contains that URL.
                        string UrlToCross = GetDisplayUrl(GetRelativePath(fi.FullName));
                        if (HTML.IndexOf(UrlToCross) >= 0)
                        {
                            if (!TargetPathIsExists)
                            {
                                TargetPathIsExists = Directory.CreateDirectory(TargetPath).Exists;
                            }
                            // CopyTo without overwrite throws if a file with the same name already
                            // exists in the target.
                            HTML = Regex.Replace(HTML, Regex.Escape(UrlToCross), DisplayUrl + GetRelativePath(fi.CopyTo(TargetPath + fi.Name).FullName), RegexOptions.IgnoreCase);
                        }
                    }
                }
            }
            // Runs after the temp pass so files just copied in are covered too. Encrypted links to
            // files already in the target also revert to plain paths.
            if (TargetPathIsExists)
            {
                DirectoryInfo TargetDirInfo = new DirectoryInfo(TargetPath);
                foreach (FileInfo fi in TargetDirInfo.GetFiles("*", SearchOption.AllDirectories))
                {
                    string RelativeFileName = GetRelativePath(fi.FullName);
                    HTML = Regex.Replace(HTML, Regex.Escape(GetDisplayUrl(RelativeFileName)), DisplayUrl + RelativeFileName, RegexOptions.IgnoreCase);
                }
            }
            return HTML;
        }

        /// <summary>
        /// 加密相对路径字符串 要响应解密 调用 DecryptoRelativePath 方法
        /// </summary>
        /// <param name="RelativePath"></param>
        /// <returns></returns>
        public static string EncryptoRelativePath(string RelativePath)
        {
            // Returns an empty string for non-relative paths or when there is no logged-in user.
            // The key is the OnLineUser ID from Session, so only the same user can decrypt the
            // result.
            if (IsRelativePath(RelativePath))
            {
                string publicKey = null;
                try
                {
                    // Any failure here, such as a missing Session or user, is swallowed and leaves
                    // the key null, which produces an empty result.
                    OnLineUser user = HttpContext.Current.Session["OnLineUser"] as OnLineUser;
                    publicKey = user.ID.ToString();
                }
                catch
                {
                }
                if (!string.IsNullOrEmpty(publicKey))
                {
                    // The path is lowercased before encryption, so decryption returns a lowercase
                    // path. Encrypto's output is read as Base64 and then re-encoded with
                    // GetStringByByte.
                    return Cryptography.GetStringByByte(Convert.FromBase64String(Cryptography.Encrypto(RelativePath.ToLower(), publicKey)));
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 解密相对路径字符串
        /// </summary>
        /// <param name="encryptoRelativePath"></param>
        /// <returns></returns>
        public static string DecryptoRelativePath(string encryptoRelativePath)
        {
            // Reverses EncryptoRelativePath with the current user's ID as the key. It returns an
            // empty string when no user is available.
            string publicKey = null;
            try
            {
                OnLineUser user = HttpContext.Current.Session["OnLineUser"] as OnLineUser;
                publicKey = user.ID.ToString();
            }
            catch
            {
            }
            if (!string.IsNullOrEmpty(publicKey))
            {
                // Applies the steps of EncryptoRelativePath in reverse order: bytes from
                // GetByteByString, then Base64, then Decrypto.
                return Cryptography.Decrypto(Convert.ToBase64String(Cryptography.GetByteByString(encryptoRelativePath)), publicKey);
            }
            return string.Empty;
        }

        /// <summary>
        /// 获取文件MIME类型
        /// </summary>
        /// <param name="fileExtension">.txt</param>
        /// <returns></returns>
        public static string GetMIMETypeByExtension(string fileExtension)
        {
            // Reads the Windows registry. fileExtension must include the dot, such as ".txt". The
            // comparisons ignore case.
            Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.ClassesRoot;
            // Scans each content type under MIME\Database\Content Type and returns the first whose
            // Extension value matches. If that key is missing, GetSubKeyNames throws.
            using (Microsoft.Win32.RegistryKey fileKey = rk.OpenSubKey(@"MIME\Database\Content Type"))
            {
                foreach (string keyName in fileKey.GetSubKeyNames())
                {
                    object obj = null;
                    try
                    {
                        using (Microsoft.Win32.RegistryKey typeKey = rk.OpenSubKey(@"MIME\Database\Content Type\" + keyName))
                        {
                            obj = typeKey.GetValue("Extension");
                        }
                    }
                    catch
                    {
                    }
                    if (obj != null)
                    {
                        if (obj.ToString().Equals(fileExtension, StringComparison.OrdinalIgnoreCase))
                        {
                            return keyName;
                        }
                    }
                }
            }

            // Fallback: finds the extension's own key under HKEY_CLASSES_ROOT and returns its
            // "Content Type" value. A key without that value is skipped.
            foreach (string keyName in rk.GetSubKeyNames())
            {
                if (keyName.Equals(fileExtension, StringComparison.OrdinalIgnoreCase))
                {
                    try
                    {
                        using (Microsoft.Win32.RegistryKey extensionKey = rk.OpenSubKey(keyName))
                        {
                            return extensionKey.GetValue("Content Type").ToString();
                        }
                    }
                    catch
                    {
                    }
                }
            }
            // Returned when neither registry lookup finds a match.
            return "application/unknown";
        }

        /// <summary>
        /// 获取文件MIME类型
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string GetMIMETypeByName(string fileName)
        {
            // Path.GetExtension returns the extension with its dot, which is the form
            // GetMIMETypeByExtension compares against.
            return GetMIMETypeByExtension(Path.GetExtension(fileName));
        }
    }

    /// <summary>
    /// 通用主键ID处理
    /// </summary>
    public class ID
    {
        /// <summary>
        /// 空ID
        /// </summary>
        public static readonly Guid Empty = Guid.Empty;
        /// <summary>
        /// ID长度(常量)
        /// </summary>
        public const int IdLength = 36;

        /// <summary>
        /// 新ID
        /// </summary>
        /// <returns></returns>
        public static Guid NewID()
        {
            // Produces a random GUID. Its ToString form is 36 characters, which the chain methods
            // below depend on.
            return Guid.NewGuid();
        }

        /// <summary>
        /// 转换Guid实例
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static Guid GetIdByString(string id)
        {
            // Throws for null or badly formed input.
            return new Guid(id);
        }

        /// <summary>
        /// 通过完整的ID获取ParentID
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public static Guid GetParentIdByParent(string parent)
        {
            // A chain is GUID strings of 36 characters each, joined with no separator, root first.
            // The last segment is the direct parent. A blank string or one whose length is not a
            // multiple of 36 gives Guid.Empty.
            if (!string.IsNullOrEmpty(parent) && parent.Length % IdLength == 0)
            {
                // For example, a 108-character chain yields the GUID at characters 72 to 107. A
                // segment that is not a valid GUID throws FormatException.
                return new Guid(parent.Substring(parent.Length - IdLength));
            }
            else
            {
                return ID.Empty;
            }
        }

        /// <summary>
        /// 通过完整的ID获取RootID
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public static Guid GetRootIdByParent(string parent)
        {
            if (!string.IsNullOrEmpty(parent) && parent.Length % IdLength == 0)
            {
                // Takes the first 36 characters, the root of the chain.
                return new Guid(parent.Substring(0, IdLength));
            }
            else
            {
                return ID.Empty;
            }
        }

        /// <summary>
        /// 通过完整的ID获取依序的ID数组
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public static Guid[] GetIdArrayByParent(string parent)
        {
            List<Guid> result = new List<Guid>();
            if (!string.IsNullOrEmpty(parent) && parent.Length % IdLength == 0)
            {
                // Steps in blocks of 36. A 72-character chain gives two GUIDs, from offsets 0 and
                // 36, in order from root to parent.
                for (int i = 0; i < parent.Length; i = i + IdLength)
                {
                    result.Add(new Guid(parent.Substring(i, IdLength)));
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// ID列表组成一个字符串
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string GetParentById(Guid[] id)
        {
            // Builds a chain string in the form the methods above parse. Guid.ToString is 36
            // characters, so the lengths line up. An empty array gives an empty string.
            StringBuilder result = new StringBuilder();
            foreach (Guid x in id)
            {
                result.Append(x.ToString());
            }
            return result.ToString();
        }

        /// <summary>
        /// 将字符串ID列表转换为Guid数组
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static Guid[] GetIdArrayByStringArray(string[] id)
        {
            List<Guid> result = new List<Guid>();
            foreach (string x in id)
            {
                // Any invalid string throws FormatException and discards the whole conversion.
                result.Add(new Guid(x));
            }
            return result.ToArray();
        }

        /// <summary>
        /// 将Guid数组转换为字符串数组
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string[] GetStringArrayByIdArray(Guid[] id)
        {
            // Uses Guid.ToString, the 36-character form that Guid's constructor parses back.
            List<string> result = new List<string>();
            foreach (Guid x in id)
            {
                result.Add(x.ToString());
            }
            return result.ToArray();
        }
    }
}
