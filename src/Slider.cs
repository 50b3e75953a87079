using UnityEngine;

public class Slider : MonoBehaviour
{
    public UISlider _slider;
    float Max = 100f;
    float Min = 40f;
    // Use this for initialization
    void Start()
    {
        _slider = GameObject.Find("Slider1").GetComponent<UISlider>();
    }

    // Update is called once per frame
    void Update()
    {

        GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>().fieldOfView = Mathf.Lerp(Min, Max, _slider.value);

    }
}
