// Stands in for the Unity engine's UI Slider: the value stays within [minValue, maxValue], rounded
// when wholeNumbers is on, and is clamped again whenever either bound changes.
using System;

namespace UnityEngine.UI
{
    public class Slider : Behaviour
    {
        float _value;
        float _minValue;
        float _maxValue = 1f;

        public bool wholeNumbers { get; set; }

        public float value
        {
            get { return _value; }
            set { _value = Clamp(value); }
        }

        public float minValue
        {
            get { return _minValue; }
            set { _minValue = value; _value = Clamp(_value); }
        }

        public float maxValue
        {
            get { return _maxValue; }
            set { _maxValue = value; _value = Clamp(_value); }
        }

        float Clamp(float input)
        {
            if (input < _minValue)
            {
                input = _minValue;
            }
            else if (input > _maxValue)
            {
                input = _maxValue;
            }
            return wholeNumbers ? MathF.Round(input) : input;
        }
    }
}
