/*
 * Represents a notification with an id, a title, a description and a show date. GetParams flattens
 * it to four strings and the ICollection constructor rebuilds it from them in the same order. The
 * show date travels as its Ticks count, so it comes back exact.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvlaNo.AppMobile.Core.Models
{
    public class Notification
    {
        private int _id;
        private DateTime _showDate;

        public Notification(int id, string title, string description, DateTime showDate)
        {
            _id = id;
            Title = title;
            Description = description;
            _showDate = showDate;
        }

        /// <summary>
        /// Uses DateTime.Now, the local time, as the show date.
        /// </summary>
        public Notification(string title, string description, int id = 0)
        {
            _id = id;
            Title = title;
            Description = description;
            ShowDate = DateTime.Now;
        }

        /// <summary>
        /// Reads only a collection of exactly four items; null or any other count leaves Id at 0,
        /// both strings null and ShowDate at DateTime.MinValue. A non-numeric id becomes 0 through
        /// TryParse, but a bad ticks string makes long.Parse throw.
        /// </summary>
        public Notification(ICollection<string> param)
        {
            if (param != null && param.Count() == 4)
            {
                int.TryParse(param.ElementAt(0), out _id);
                Title = param.ElementAt(1);
                Description = param.ElementAt(2);
                _showDate = new DateTime(long.Parse(param.ElementAt(3)));
            }
        }

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string Title { get; set; }

        public string Description { get; set; }

        public DateTime ShowDate
        {
            get
            {
                return _showDate;
            }
            set
            {
                _showDate = value;
            }
        }

        /// <summary>
        /// Order matters: id, title, description, ticks, matching the indexes the ICollection
        /// constructor reads.
        /// </summary>
        public ICollection<string> GetParams()
        {
            var param = new List<string>();
            param.Add(_id.ToString());
            param.Add(Title);
            param.Add(Description);
            param.Add(_showDate.Ticks.ToString());
            return param;
        }
    }
}
