// Stands in for UnityEngine.Animator, AnimatorStateInfo, Animation, AnimationState and AnimationClip: they record names and values, animate nothing.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		public float speed { get; set; } = 1f;

		public void SetBool(string name, bool value)
		{
		}

		public void SetTrigger(string name)
		{
		}

		// Nothing animates, so a played state counts as finished.
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return new AnimatorStateInfo("", 1f);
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
		// Replaced, never changed in place, so a cloned Animation does not share its values.
		Dictionary<string, float> speeds = new Dictionary<string, float>();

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
			return true;
		}

		public void CrossFade(string animation)
		{
		}

		public void Stop()
		{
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
