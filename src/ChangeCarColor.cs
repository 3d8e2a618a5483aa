/*
 * Applies one of ten paint choices to the renderer on this object, and a country flag material to
 * FrontFlag, based on the static CheckColorSelection. Start restores the stored choice when the
 * object loads. The public no-argument methods, suited to UI button hooks, apply a choice at once
 * and record its number. Because the selection is static it outlives this component, and
 * ChangeColorInGame reads it to paint another car the same way.
 */
using UnityEngine;

public class ChangeCarColor : MonoBehaviour
{
    Renderer BlueCarBody;
    public Renderer BackFlag;
    public Renderer FrontFlag;

	/// <summary>
	/// Shared selection code: 1 to 9 pair a body material with its matching flag, 10 sets only
	/// GreenPlan, and the default 1 gives America when nothing was picked.
	/// </summary>
	public static int CheckColorSelection=1;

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
        // The body renderer is cached only here, so the public methods below depend on Start
        // having run first.
        BlueCarBody = GetComponent<Renderer>();

        if (CheckColorSelection == 1)
        {
            BlueCarBody.material = America;
            FrontFlag.material= FrontFlagAmerica;

        }
  

        if (CheckColorSelection == 2)
        {
            BlueCarBody.material = Brazil;
			FrontFlag.material= FrontFlagBrazil;
		}


        if (CheckColorSelection == 3)
        {
            BlueCarBody.material = China;
			FrontFlag.material= FrontFlagChina;
		}


        if (CheckColorSelection == 4)
        {
            BlueCarBody.material = Germany;
			FrontFlag.material= FrontFlagGermany;
		}


        if (CheckColorSelection == 5)
        {
            BlueCarBody.material = India;
			FrontFlag.material = FrontFlagIndia;
		}


        if (CheckColorSelection == 6)
        {
            BlueCarBody.material = Japan;
            FrontFlag.material = FrontFlagJapan;
        }


        if (CheckColorSelection == 7)
        {
            BlueCarBody.material = Nato;
			FrontFlag.material= FrontFlagNato;
		}


        if (CheckColorSelection == 8)
        {
            BlueCarBody.material = Pak;
			FrontFlag.material= FrontFlagPak;
		}


        if (CheckColorSelection == 9)
        {
            BlueCarBody.material = Russia;
			FrontFlag.material= FrontFlagRussia;
		}

        // Choice 10 changes the body only, so FrontFlag keeps whatever material it had; any value
        // outside 1 to 10 changes nothing at all.
        if (CheckColorSelection == 10)
        {
            BlueCarBody.material = GreenPlan;
        }
    }
	

    /// <summary>
    /// Each of these methods sets the body and flag and then stores its number, so a later Start
    /// here or in ChangeColorInGame shows the same choice.
    /// </summary>
    public void AmericaF()
    {
        BlueCarBody.material = America;
		FrontFlag.material= FrontFlagAmerica;
		CheckColorSelection = 1;

	}
  public void BrazilF()
    {
        BlueCarBody.material = Brazil;
		FrontFlag.material= FrontFlagBrazil;
		CheckColorSelection = 2;

    }

    public void ChinaF()
    {
        BlueCarBody.material = China;
		FrontFlag.material= FrontFlagChina;
		CheckColorSelection = 3;
    }

    public void GermanyF()
    {
        BlueCarBody.material = Germany;
		FrontFlag.material= FrontFlagGermany;
		CheckColorSelection = 4;
    }

    public void IndiaF()
    {
        BlueCarBody.material = India;
		FrontFlag.material= FrontFlagIndia;
		CheckColorSelection = 5;
    }

    public void JapanF()
    {
        BlueCarBody.material = Japan;
        FrontFlag.material = FrontFlagJapan;
        CheckColorSelection = 6;
    }

    public void NatoF()
    {
        BlueCarBody.material = Nato;
		FrontFlag.material= FrontFlagNato;
		CheckColorSelection = 7;
    }

    public void PakF()
    {
        BlueCarBody.material = Pak;
		FrontFlag.material= FrontFlagPak;
		CheckColorSelection = 8;
    }

    public void RussiaF()
    {
        BlueCarBody.material = Russia;
		FrontFlag.material= FrontFlagRussia;
		CheckColorSelection = 9;
    }

    /// <summary>
    /// Stores 10 so a later Start applies GreenPlan again; the front flag is left as it was.
    /// </summary>
    public void BlueColorF()
    {
		CheckColorSelection = 10;
        BlueCarBody.material = GreenPlan;
    }
}
