using UnityEngine;

public class Leaf : HomeAnim
{
    public float delay;
    public Direction direction;
    // Start is called before the first frame update

    void Start()
    {
      
        StartCoroutine(HomeAnim.IEMove(this.gameObject, direction, Ease.In, delay));
    }

    private void OnEnable() {
        this.Start();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
