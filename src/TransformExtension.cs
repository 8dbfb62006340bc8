/*
 * Enums naming a transform property and single or combined axes.
 */
using UnityEngine;

public enum TransformProperty
{
	POSITION,
	ROTATION,
	SCALE,
}




public enum Direction
{
	X,
	Y,
	Z,
	XY,
	YZ,
	XZ,
	XYZ,
}
