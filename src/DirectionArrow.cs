using UnityEngine;

public class DirectionArrow : MonoBehaviour {

    Transform MyTarget;
    public GameObject AC;

    private Vector3 targetPoint;
    private Quaternion targetRotation;
    Quaternion _lookRotation;
    Vector3 _direction;
    void Start()
    {

    }
    void Update()
    {
        if (GameManager.Paused == true) return;

        transform.parent.localPosition = new Vector3(AC.transform.position.x, AC.transform.position.y + 2.0f, AC.transform.position.z);
        _direction = (MyTarget.position - transform.position).normalized;
        
        //create the rotation we need to be in to look at the target
        _lookRotation = Quaternion.LookRotation(_direction);
     
        //rotate us over time according to speed until we are in the required rotation
        transform.rotation = Quaternion.Slerp(transform.rotation, _lookRotation, Time.deltaTime * 20);

        transform.localEulerAngles = new Vector3(270, transform.localEulerAngles.y + 60.0f, 0);
    }

    public void Rotate(Transform Target)
    {
        MyTarget = Target;
    }
}
