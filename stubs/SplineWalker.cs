// Stand-in for the outside spline-walking script on the runner: it moves its object forward along
// z at Speed units a second, which Barrier sets to 0 and back to 1.
using UnityEngine;

public class SplineWalker : MonoBehaviour
{
    public float Speed = 1;

    void Update()
    {
        transform.Translate(new Vector3(0, 0, Speed * Time.deltaTime), Space.World);
    }
}
