/*
 * Holds one recorded snapshot of input arrays and movement state as a plain serializable object,
 * not a component. Every field is typed object, so readers must cast each value to its stored
 * type.
 */
using UnityEngine;

[System.Serializable]
public class TimeCreation
{

	public object leftArray;

	public object rightArray;

	public object jumpArray;

	public object upArray;

	public object downArray;

	public object shotArray;

	public object currentActionNum;

	public object maximumAction;

	public object clone;

	public object actualSpeedArray;

	public object recordPos;

	public object timeTraveled;

	public object currentJump;

	public object leftLast;

	public object rightLast;

	public object falling;

	public object jumping;

	public object upPressArray;

	public object cameraObject;

	public object bulletTimeArray;

	public object bulletArray;

	public object deltaTimeArray;

	/// <summary>
	/// The parameter order differs from the field order (upArray is ninth, for example), so
	/// positional callers must follow this signature. Each argument goes to its same-named field,
	/// except cameraObject_, which goes to cameraObject.
	/// </summary>
	public TimeCreation(object leftArray, object rightArray, object jumpArray, object currentActionNum, object maximumAction, object clone, object recordPos, object timeTraveled, object upArray, object downArray, object shotArray, object actualSpeedArray, object currentJump, object leftLast, object rightLast, object falling, object jumping, object upPressArray, object cameraObject_, object bulletArray, object bulletTimeArray, object deltaTimeArray)
	{
		this.leftArray = leftArray;
		this.rightArray = rightArray;
		this.jumpArray = jumpArray;
		this.upArray = upArray;
		this.downArray = downArray;
		this.shotArray = shotArray;
		this.currentActionNum = currentActionNum;
		this.maximumAction = maximumAction;
		// clone and timeTraveled are stored as true, whatever values are passed for them.
		this.clone = true;
		this.recordPos = recordPos;
		this.timeTraveled = true;
		this.actualSpeedArray = actualSpeedArray;
		this.currentJump = currentJump;
		this.leftLast = leftLast;
		this.rightLast = rightLast;
		this.falling = falling;
		this.jumping = jumping;
		this.upPressArray = upPressArray;
		cameraObject = cameraObject_;
		this.bulletArray = bulletArray;
		this.bulletTimeArray = bulletTimeArray;
		this.deltaTimeArray = deltaTimeArray;
	}
}
