/*
 * Names touch regions, mixing screen positions with Shoot, Zoom and Aim controls.
 */
using UnityEngine;

public enum TouchPosition{
	Top,Middle,Bottom,TopLeft,Shoot,MiddleLeft,Zoom,BottomLeft,Aim,
}
