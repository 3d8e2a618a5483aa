/*
 * Paints the renderer on this object from the selection stored in
 * ChangeCarColor.CheckColorSelection, so this car matches the earlier choice. It runs once, in
 * Start, and mirrors the same ten cases, except that the flag material goes to BackFlag using the
 * FrontFlag materials. Later changes to the selection are not picked up, since Update does
 * nothing.
 */
using UnityEngine;

public class ChangeColorInGame : MonoBehaviour
{
    Renderer CarBodyColor;
    public Renderer BackFlag;
    public Material America;
    public Material Brazil;
    public Material China;
    public Material Germany;
    public Material India;
    public Material Japan;
    public Material Nato;
    public Material Pak;
    public Material Russia;

    public Material GreenPlan;

    public Material FrontFlagPak;
    public Material FrontFlagIndia;
    public Material FrontFlagChina;
    public Material FrontFlagJapan;
    public Material FrontFlagAmerica;
    public Material FrontFlagBrazil;
    public Material FrontFlagGermany;
    public Material FrontFlagNato;
    public Material FrontFlagRussia;

    
	void Start()
    {
        CarBodyColor = GetComponent<Renderer>();
        // Only the static value is read, so no ChangeCarColor component needs to exist in this
        // scene; if nothing ever set it, the default 1 gives America.
        if (ChangeCarColor.CheckColorSelection == 1)
        {
            CarBodyColor.material = America;
            BackFlag.material = FrontFlagAmerica;

        }


        if (ChangeCarColor.CheckColorSelection == 2)
        {
            CarBodyColor.material = Brazil;
            BackFlag.material = FrontFlagBrazil;
        }


        if (ChangeCarColor.CheckColorSelection == 3)
        {
            CarBodyColor.material = China;
            BackFlag.material = FrontFlagChina;
        }


        if (ChangeCarColor.CheckColorSelection == 4)
        {
            CarBodyColor.material = Germany;
            BackFlag.material = FrontFlagGermany;
        }


        if (ChangeCarColor.CheckColorSelection == 5)
        {
            CarBodyColor.material = India;
            BackFlag.material = FrontFlagIndia;
        }


        if (ChangeCarColor.CheckColorSelection == 6)
        {
            CarBodyColor.material = Japan;
            BackFlag.material = FrontFlagJapan;
        }


        if (ChangeCarColor.CheckColorSelection == 7)
        {
            CarBodyColor.material = Nato;
            BackFlag.material = FrontFlagNato;
        }


        if (ChangeCarColor.CheckColorSelection == 8)
        {
            CarBodyColor.material = Pak;
            BackFlag.material = FrontFlagPak;
        }


        if (ChangeCarColor.CheckColorSelection == 9)
        {
            CarBodyColor.material = Russia;
            BackFlag.material = FrontFlagRussia;
        }

        // For 10 only the body changes and BackFlag keeps its material; values outside 1 to 10
        // leave both untouched.
        if (ChangeCarColor.CheckColorSelection == 10)
        {
            CarBodyColor.material = GreenPlan;
        }
    }


    void Update()
    {
        
    }
}
