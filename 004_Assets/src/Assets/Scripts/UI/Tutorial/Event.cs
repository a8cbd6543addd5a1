using System;

namespace Assets.Scripts.UI.Tutorial
{
    /// <summary>
    /// An event the tutorial flows dispatch over the <see cref="board"/>: what happens (a value of any event enum)
    /// and the object it concerns (a popup, a transform...).
    /// </summary>
    public class Event
    {
        public Event(Enum _type, object _data)
        {
            Type = _type;
            Data = _data;
        }

        public Enum Type { get; private set; }

        public object Data { get; private set; }
    }
}
