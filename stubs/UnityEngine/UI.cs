// Stand-in for the Unity engine: the UI pieces that src/ uses; a value that changes fires onValueChanged, nothing is drawn.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent<T0>
    {
        private readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call) { calls.Add(call); }

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in calls.ToArray())
                call(arg0);
        }
    }
}

namespace UnityEngine.UI
{
    public class ValueControl<T> : Component
    {
        public UnityEvent<T> onValueChanged = new UnityEvent<T>();
        private T current;

        public T value
        {
            get { return current; }
            set
            {
                // No clamping here, unlike Unity, where a Slider keeps value within minValue and
                // maxValue.
                if (EqualityComparer<T>.Default.Equals(current, value))
                    return;
                current = value;
                onValueChanged.Invoke(value);
            }
        }
    }

    public class Slider : ValueControl<float>
    {
    }

    public class Dropdown : ValueControl<int>
    {
    }

    public class Text : Component
    {
    }
}
