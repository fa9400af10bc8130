/*
 * Spins a rotor every frame about its local up axis (main) or negative x axis (rear) at speed
 * degrees per second.
 */
using UnityEngine;

public class RotationScrew : MonoBehaviour
{
    public enum ScrewType
    {
        mainScrew,
        rearScrew
    }

    public ScrewType screwType;
    public float speed = 1500f;

    // Update is called once per frame
    void Update()
    {
        switch (screwType)
        {
            case ScrewType.mainScrew:
                // Speed 1500 at 60 frames per second turns 25 degrees per frame.
                transform.Rotate(Vector3.up * Time.deltaTime * speed);
                break;
            case ScrewType.rearScrew:
                transform.Rotate(Vector3.left * Time.deltaTime * speed);
                break;
        }
    }
}
