/*
 * Lets the user edit up to six endurance crew entries, each a country and a driver name. The
 * constructor reads a stored setting from MainForm.contenutoFile, splits it on commas into entries
 * and each entry on hyphens, and fills the paired name text boxes and country combo boxes by
 * position. The confirm handler joins the six pairs back into one string, stores it through
 * MainForm, writes the settings file and hides the form.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Windows;
using System.Windows.Forms;
using rF2SMMonitor;

namespace rF2HUD
{
  public partial class FinestraEnduranceDrivers : Form
  {
    int countDriver = -1;
    public FinestraEnduranceDrivers()
    {
      InitializeComponent();

      if (MainForm.contenutoFile.ContainsKey(Resources2.Cm()))
      {
        string[] listaPiloti = MainForm.contenutoFile[Resources2.Cm()].Split(',');

        for (int cont = 0; cont < listaPiloti.Length; cont++)
        {
          string[] nomePilota = listaPiloti[cont].Split('-');

          // An entry with no hyphen is treated as a bare name: the country slot gets
          // Resources2.a(), so index 1 still holds the name. Only the first two hyphen pieces are
          // used.
          if (nomePilota.Length == 1)
          {
            nomePilota = new string[] { Resources2.a(), nomePilota[0] };
          }

          // Entries past the sixth are ignored. Controls are not paired by matching suffix, and
          // the confirm handler reads them in this same order, so each position round-trips.
          if (cont == 0)
          {
            nomePilota1.Text = nomePilota[1];
            paeseP1.SelectedItem = nomePilota[0];
          }
          if (cont == 1)
          {
            nomePilota2.Text = nomePilota[1];
            paeseP2.SelectedItem = nomePilota[0];
          }
          if (cont == 2)
          {
            nomePilota3.Text = nomePilota[1];
            paeseP4.SelectedItem = nomePilota[0];
          }
          if (cont == 3)
          {
            nomePilota6.Text = nomePilota[1];
            paeseP3.SelectedItem = nomePilota[0];
          }
          if (cont == 4)
          {
            nomePilota5.Text = nomePilota[1];
            paeseP5.SelectedItem = nomePilota[0];
          }
          if (cont == 5)
          {
            nomePilota4.Text = nomePilota[1];
            paeseP6.SelectedItem = nomePilota[0];
          }
        }
      }
    }

    private void BottoneConferma_Click(object sender, EventArgs e)
    {
      //modifica impostazioni file
      string equipaggio = paeseP1.Text + Resources2.B() + nomePilota1.Text + Resources2.V();
      equipaggio += paeseP2.Text + Resources2.B() + nomePilota2.Text + Resources2.V();
      equipaggio += paeseP4.Text + Resources2.B() + nomePilota3.Text + Resources2.V();
      equipaggio += paeseP3.Text + Resources2.B() + nomePilota6.Text + Resources2.V();
      equipaggio += paeseP5.Text + Resources2.B() + nomePilota5.Text + Resources2.V();
      // The last pair gets no trailing separator.
      equipaggio += paeseP6.Text + Resources2.B() + nomePilota4.Text;
             

      // The setting is updated before ScriviFile runs, so the write includes the new crew.
      MainForm.modificaContenutiFileImpostazioni(Resources2.Cm(), equipaggio);
      MainForm.equipaggioPiloti = equipaggio;
      MainForm.ScriviFile();

      Hide();
    }
  }
}
