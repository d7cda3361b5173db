using System.Xml.Linq;

namespace PlatformManage.HeadPageMagage
{
    /// <summary>
    /// 首页栏目块
    /// </summary>
    public interface IBaseItem
    {
        /// <summary>
        /// 栏目块名称，即列表中每个 Item 的 Source
        /// </summary>
        string Title { get; }

        /// <summary>
        /// 某一项的数据：&lt;Datasheet&gt; 及其 &lt;Row&gt;，amount 为 0 时只有表头
        /// </summary>
        XElement GetDataElement(string parameter, int amount);

        /// <summary>
        /// 可选项列表：&lt;Items Title=""&gt; 下每项一个 &lt;Item Title="" Parameter="" Source=""/&gt;
        /// </summary>
        XElement GetListDescribe();
    }
}
