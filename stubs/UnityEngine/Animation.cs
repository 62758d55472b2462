// Stands in for UnityEngine.Animator, AnimatorStateInfo, Animation, AnimationState and AnimationClip: they record names and values, animate nothing.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		// Replaced, never changed in place, so a cloned Animator does not share its values.
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		string stateName = "";

		public float speed { get; set; } = 1f;
		public string lastTrigger { get; private set; }

		public void SetBool(string name, bool value)
		{
			Dictionary<string, bool> copy = new Dictionary<string, bool>(bools);
			copy[name] = value;
			bools = copy;
		}

		public bool GetBool(string name)
		{
			bool value;
			return bools.TryGetValue(name, out value) && value;
		}

		public void SetTrigger(string name)
		{
			lastTrigger = name;
		}

		public void Play(string stateName)
		{
			this.stateName = stateName;
		}

		// Nothing animates, so a played state counts as finished.
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return new AnimatorStateInfo(stateName, 1f);
		}
	}

	public struct AnimatorStateInfo
	{
		string stateName;

		public AnimatorStateInfo(string stateName, float normalizedTime)
		{
			this.stateName = stateName;
			this.normalizedTime = normalizedTime;
		}

		public float normalizedTime { get; }

		public bool IsName(string name)
		{
			return stateName == name;
		}
	}

	public class Animation : Behaviour
	{
		// Replaced, never changed in place (see Animator).
		Dictionary<string, float> speeds = new Dictionary<string, float>();

		public string playing { get; private set; }

		public AnimationState this[string name]
		{
			get { return new AnimationState(this, name); }
		}

		public bool Play()
		{
			return true;
		}

		public bool Play(string animation)
		{
			playing = animation;
			return true;
		}

		public void CrossFade(string animation)
		{
			playing = animation;
		}

		public void Stop()
		{
			playing = null;
		}

		internal float GetSpeed(string name)
		{
			float value;
			return speeds.TryGetValue(name, out value) ? value : 1f;
		}

		internal void SetSpeed(string name, float value)
		{
			Dictionary<string, float> copy = new Dictionary<string, float>(speeds);
			copy[name] = value;
			speeds = copy;
		}
	}

	public class AnimationState
	{
		Animation animation;
		string name;

		internal AnimationState(Animation animation, string name)
		{
			this.animation = animation;
			this.name = name;
		}

		public float speed
		{
			get { return animation.GetSpeed(name); }
			set { animation.SetSpeed(name, value); }
		}
	}

	public class AnimationClip : Object
	{
		public float length { get; set; }
	}
}
