// Stand-in for the EIIS platform's signed-in user: the page keeps one in Session["OnLineUser"].
using System;

namespace EIIS
{
    /// <summary>
    /// 在线用户
    /// </summary>
    public class OnLineUser
    {
        public OnLineUser(Guid id)
        {
            ID = id;
        }

        /// <summary>
        /// 用户ID
        /// </summary>
        public Guid ID { get; private set; }
    }
}
