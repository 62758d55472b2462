/*
 * Spins the object around z by rotationSpeed degrees per second. SetRotation truncates its input,
 * so 12.7 becomes 12.
 */
using System;
using UnityEngine;

[Serializable]
public class RotateObject : MonoBehaviour
{
	//==障碍移动相关
	public int rotationSpeed;


	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.Rotate(0, 0, (rotationSpeed) * Time.deltaTime);
	}

	//设置旋转速度
	public virtual void SetRotation(float speed)
	{
		rotationSpeed = (int)speed;
	}
}
