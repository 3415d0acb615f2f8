  /*
   * Moves moving_obj in the direction named by msg for as long as a touch that began on this
   * object's BoxCollider2D lasts. Update sets check when touch 0 begins on the collider. It steps
   * the object every frame while check holds and clears check when touch 0 ends. Movement stops at
   * x 4.9 and -4.8 and at y 5.3 and -8.
   */
  using UnityEngine;

public class control_moves : MonoBehaviour
{
    public GameObject moving_obj;
    public string msg;
    bool check;
    Vector3 step;
    public float speed =5f;
    void right()
    {
        // At speed 5 and 60 fps, each step is about 0.083 units. The bound is tested before
        // stepping, so x can end just past 4.9.
        step = Vector3.right * speed * Time.deltaTime;
        if (moving_obj.transform.position.x < 4.9f)
        {

            moving_obj.transform.position += step;
            print(moving_obj.transform.position.x);
        }
    }
    void left()
    {
        step = Vector3.left * speed * Time.deltaTime;
        if (moving_obj.transform.position.x > -4.8f)
        {
            moving_obj.transform.position += step;
        }
    }
    void up()
    {
        step = Vector3.up * speed * Time.deltaTime;
        if (moving_obj.transform.position.y < 5.3f)
        {
            moving_obj.transform.position += step;
        }
    }
    void down()
    {
        step = Vector3.down * speed * Time.deltaTime;
        if (moving_obj.transform.position.y > -8f)
        {
            moving_obj.transform.position += step;
        }
    }
    void Update()
    {

        if (Utility.getTouched_Phase2D(0) == TouchPhase.Began && Utility.isClicked_2D(GetComponent<BoxCollider2D>()))
        {
            ProjectManager.PlaySound(SoundName.buttonpress, false, 0);

            check = true;
        }
        if (check)
        {
            if (msg == "right")
            {
                right();
            }
            if (msg == "left")
            {
                left();
            }
            if (msg == "up")
            {
                up();
            }
            if (msg == "down")
            {
                down();
            }

            
        }
        if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && check)
        {
            
            check = false;
        }
    }
}
