// Small working replacement for iTween (outside code no registry serves): MoveTo along a path at
// even speed, and ShakePosition, each run frame by frame by a component on the moved object.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear }

	Vector3[] _path;
	Vector3 _home, _amount;
	float _time, _elapsed;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>Moves the object along "path" over "time" seconds and leaves it on the last node.</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween._path = (Vector3[])args["path"];
		tween._time = System.Convert.ToSingle(args["time"]);
	}

	/// <summary>Moves the object by random offsets within "x" and "y" for "time" seconds, then puts it back.</summary>
	public static void ShakePosition(GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween._home = target.transform.position;
		tween._amount = new Vector3(System.Convert.ToSingle(args["x"]), System.Convert.ToSingle(args["y"]), 0);
		tween._time = System.Convert.ToSingle(args["time"]);
	}

	void Update()
	{
		_elapsed += Time.deltaTime;
		bool done = _elapsed >= _time;
		if (_path != null)
			transform.position = done ? _path[_path.Length - 1] : PointAt(_elapsed / _time);
		else
			transform.position = done ? _home : _home + new Vector3(Random.Range(-_amount.x, _amount.x), Random.Range(-_amount.y, _amount.y), 0);
		if (done) Destroy(this);
	}

	Vector3 PointAt(float fraction)
	{
		float total = 0;
		for (int i = 1; i < _path.Length; i++) total += (_path[i] - _path[i - 1]).magnitude;
		float left = total * fraction;
		for (int i = 1; i < _path.Length; i++)
		{
			float leg = (_path[i] - _path[i - 1]).magnitude;
			if (left <= leg && leg > 0) return _path[i - 1] + (_path[i] - _path[i - 1]) * (left / leg);
			left -= leg;
		}
		return _path[_path.Length - 1];
	}
}

/// <summary>A named path of nodes that iTween.MoveTo can follow.</summary>
public class iTweenPath : MonoBehaviour
{
	static readonly List<iTweenPath> _paths = new List<iTweenPath>();

	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3>();

	public int nodeCount { get { return nodes.Count; } }

	void OnEnable() { _paths.Add(this); }

	void OnDestroy() { _paths.Remove(this); }

	public static Vector3[] GetPath(string requestedName)
	{
		iTweenPath path = _paths.FindLast(p => p != null && p.pathName.ToLower() == requestedName.ToLower());
		return path == null ? null : path.nodes.ToArray();
	}
}
