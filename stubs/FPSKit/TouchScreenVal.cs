// Stand-in for the FPS kit's touch area: reads the pointer while it is held inside its rect.
using UnityEngine;

public class TouchScreenVal
{
	Rect area;
	Vector2 start, last;
	bool held;

	public TouchScreenVal(Rect rect)
	{
		area = rect;
	}

	bool Track(out Vector2 position)
	{
		position = Input.mousePosition;
		bool inside = Input.GetMouseButton(0) && area.Contains(position);
		if (inside && !held) { start = position; last = position; }
		held = inside;
		return inside;
	}

	public bool OnTouchPress()
	{
		Vector2 position;
		return Track(out position);
	}

	// normalized: true gives a unit vector (or zero), false the distance in pixels.
	public Vector2 OnDragDirection(bool normalized)
	{
		Vector2 position;
		if (!Track(out position)) return Vector2.zero;
		Vector2 moved = position - last;
		last = position;
		return normalized ? moved.normalized : moved;
	}

	public Vector2 OnTouchDirection(bool normalized)
	{
		Vector2 position;
		if (!Track(out position)) return Vector2.zero;
		Vector2 moved = position - start;
		return normalized ? moved.normalized : moved;
	}
}
