/*
 * Base class for job triggers that keep their settings as a string and expose an
 * EIIS.JobSchedulers.ITrigger built from them. Subclasses override Paramater, InputHTML and
 * SetParameters.
 */
namespace Basic_JobSchedulers
{
    public abstract class Trigger
    {
        /// <summary>
        /// Starts as a default SimpleTrigger, so ToITrigger returns a trigger even before any
        /// parameters are set.
        /// </summary>
        protected EIIS.JobSchedulers.ITrigger eITrigger = new EIIS.JobSchedulers.SimpleTrigger();
        private string _description;
        private string _paramater;
        public Trigger()
        {
        }

        public Trigger(string paramater)
        {
            Description = string.Empty;
            // Paramater is virtual, so this calls the subclass override before the subclass
            // constructor body runs.
            Paramater = paramater;
        }

        public virtual string Description
        {
            get { return _description; }
            protected set { _description = value; }
        }
        public virtual string Paramater
        {
            get { return _paramater; }
            protected set { _paramater = value; }
        }

        public virtual EIIS.JobSchedulers.ITrigger ToITrigger()
        {
            return eITrigger;
        }

        public virtual string InputHTML { get { return string.Empty; } }

        public virtual void SetParameters(System.Collections.Specialized.NameValueCollection requestValue) { }


    }
}
