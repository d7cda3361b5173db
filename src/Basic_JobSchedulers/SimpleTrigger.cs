/*
 * Wraps EIIS.JobSchedulers.SimpleTrigger behind the Trigger base, keeping its settings as a JSON
 * string in Paramater. Setting Paramater deserializes into SimpleTriggerParamater and rebuilds
 * eITrigger. SetParameters reads posted form fields, builds a settings object and assigns it
 * through Paramater. InputHTML fills a template file from the current settings, and form field
 * names and template placeholders share the same type-derived prefix.
 */
namespace Basic_JobSchedulers
{
    using System;

    public class SimpleTrigger : Trigger
    {
        /// <summary>
        /// Values InputHTML shows until Paramater is set: no start or end time, zero interval and
        /// zero repeats.
        /// </summary>
        private SimpleTriggerParamater _SimpleTriggerParamater = new SimpleTriggerParamater()
        {
            startTime = null,
            endTime = null,
            repeatInterval = TimeSpan.Zero,
            repeatCount = 0
        };
        private string _paramater = string.Empty;
        public SimpleTrigger() { }
        /// <summary>
        /// The base constructor assigns Paramater, which runs the override below before this
        /// class's constructor body. Field initializers have already run by then, so
        /// _SimpleTriggerParamater is not null.
        /// </summary>
        public SimpleTrigger(string paramater) : base(paramater) { }

        public override string Paramater
        {
            get { return _paramater; }
            protected set
            {
                // A missing start time selects the constructors without a start; a zero interval
                // selects the one-shot forms. For example, a start time with interval 0 fires once
                // at start and ignores endTime and repeatCount.
                _SimpleTriggerParamater = Newtonsoft.Json.JsonConvert.DeserializeObject<SimpleTriggerParamater>(value);
                if (_SimpleTriggerParamater.startTime.HasValue)
                {
                    if (_SimpleTriggerParamater.repeatInterval == TimeSpan.Zero)
                    {
                        eITrigger = new EIIS.JobSchedulers.SimpleTrigger(_SimpleTriggerParamater.startTime.Value);
                    }
                    else
                    {
                        eITrigger = new EIIS.JobSchedulers.SimpleTrigger(_SimpleTriggerParamater.startTime.Value, _SimpleTriggerParamater.endTime, _SimpleTriggerParamater.repeatCount, _SimpleTriggerParamater.repeatInterval);
                    }
                }
                else
                {

                    if (_SimpleTriggerParamater.repeatInterval == TimeSpan.Zero)
                    {
                        eITrigger = new EIIS.JobSchedulers.SimpleTrigger();
                    }
                    else
                    {
                        eITrigger = new EIIS.JobSchedulers.SimpleTrigger(_SimpleTriggerParamater.repeatCount, _SimpleTriggerParamater.repeatInterval);
                    }
                }
                // The raw JSON is stored only after the trigger is built, so if deserialization
                // throws the previous string is kept.
                _paramater = value;
            }
        }

        public override string InputHTML
        {
            get
            {
                // 从文件中读取HTML
                string HTML = System.IO.File.ReadAllText(System.Web.HttpContext.Current.Server.MapPath("/App_Code/Basic_JobSchedulers/SimpleTrigger.html"));
                // 使用反射替换 <%=TypeName%>
                HTML = HTML.Replace("<%=TypeName%>", this.GetType().FullName.Replace('.', '_'));
                //替换 <%=StartTime%>
                HTML = HTML.Replace("<%=StartTime%>", _SimpleTriggerParamater.startTime.HasValue ? _SimpleTriggerParamater.startTime.Value.ToString("yyyy-MM-dd HH:mm") : string.Empty);
                //替换 <%=EndTime%>
                HTML = HTML.Replace("<%=EndTime%>", _SimpleTriggerParamater.endTime.HasValue ? _SimpleTriggerParamater.endTime.Value.ToString("yyyy-MM-dd HH:mm") : string.Empty);
                //替换 <%=RepeatInterval%>
                HTML = HTML.Replace("<%=RepeatInterval%>", _SimpleTriggerParamater.repeatInterval.TotalSeconds.ToString());
                //替换 <%=RepeatCount%>
                HTML = HTML.Replace("<%=RepeatCount%>", _SimpleTriggerParamater.repeatCount.ToString());
                // Times appear as yyyy-MM-dd HH:mm (empty when unset) and the interval in total
                // seconds, the same forms SetParameters parses back.
                return HTML;
            }
        }

        public override void SetParameters(System.Collections.Specialized.NameValueCollection requestValue)
        {
            // Field names are the full type name with dots turned into underscores, plus a suffix.
            // This is the same prefix InputHTML writes into the template.
            var TypeName = this.GetType().FullName.Replace('.', '_');
            // repeatCount starts at -1 here, unlike the 0 in the field default, so a missing or
            // invalid count field yields -1.
            SimpleTriggerParamater temp = new SimpleTriggerParamater()
            {
                startTime = null,
                endTime = null,
                repeatInterval = TimeSpan.Zero,
                repeatCount = -1
            };
            // Each field is parsed on its own, and an absent or unparsable value keeps its
            // default. A blank end time leaves endTime null while the other fields still apply.
            try
            {
                temp.startTime = DateTime.Parse(requestValue[TypeName + "_StartTime"]);
            }
            catch { }
            try
            {
                temp.endTime = DateTime.Parse(requestValue[TypeName + "_EndTime"]);
            }
            catch { }
            try
            {
                temp.repeatInterval = TimeSpan.FromSeconds(double.Parse(requestValue[TypeName + "_RepeatInterval"]));
            }
            catch { }
            try
            {
                temp.repeatCount = int.Parse(requestValue[TypeName + "_RepeatCount"]);
            }
            catch { }
            // Assigning through Paramater serializes and then immediately re-parses, which
            // rebuilds eITrigger.
            Paramater = Newtonsoft.Json.JsonConvert.SerializeObject(temp);
        }

    }
    /// <summary>
    /// JsonProperty lets Json.NET read and write these internal properties, which it skips by
    /// default.
    /// </summary>
    class SimpleTriggerParamater
    {
        [Newtonsoft.Json.JsonProperty]
        internal DateTime? startTime { get; set; }
        [Newtonsoft.Json.JsonProperty]
        internal DateTime? endTime { get; set; }
        [Newtonsoft.Json.JsonProperty]
        internal int repeatCount { get; set; }
        [Newtonsoft.Json.JsonProperty]
        internal TimeSpan repeatInterval { get; set; }
    }
}
