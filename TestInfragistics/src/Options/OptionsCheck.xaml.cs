/*
 * Settings page for choosing two options, shown as checkable controls for place, car, activity and
 * name. The constructor restores the saved choices from the application's persisted properties
 * "Campo1" and "Campo2" and checks the matching controls. The save button writes the two pickers'
 * selections back to those keys, then returns to a MasterMenu opened on "Personale".
 */
using System;
using System.Threading.Tasks;

using Acr.UserDialogs;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using TestInfragistics.Model;
using TestInfragistics.Menu;

namespace TestInfragistics.Options
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class OptionsCheck : ContentPage
	{
		Utente ut;
		string title;
		string username;

		public string inf1;
		public string inf2;

		public OptionsCheck(Utente ut, string titolo, string username)
		{
			InitializeComponent();

			this.title = titolo;
			this.ut = ut;
			this.username = username;

			Title = "Impostazioni Personale";

			// Defaults (Luogo1, Auto2) apply only when a key is missing. If both keys exist but
			// either holds an empty string, no control is checked.
			if (Application.Current.Properties.ContainsKey("Campo1") && Application.Current.Properties.ContainsKey("Campo2"))
			{
				if ((string)Application.Current.Properties["Campo1"] != "" && (string)Application.Current.Properties["Campo2"] != "")
				{
					// A stored null still passes the empty-string test above (null != ""), so it
					// reaches here. For example, Campo1 = null yields inf1 = "Luogo1".
					if ((string)Application.Current.Properties["Campo1"] == null)
					{
						this.inf1 = "Luogo1";
					}
					else
					{
						this.inf1 = (string)Application.Current.Properties["Campo1"];
					}

					if ((string)Application.Current.Properties["Campo2"] == null)
					{
						this.inf2 = "Auto2";
					}
					else
					{
						this.inf2 = (string)Application.Current.Properties["Campo2"];
					}

					if (inf1 == "Attività1")
					{
						Attività1.IsChecked = true;
					}
					else if (inf1 == "Luogo1")
					{
						Luogo1.IsChecked = true;
					}
					else if (inf1 == "Auto1")
					{
						Auto1.IsChecked = true;
					}
					else if (inf1 == "Nome1")
					{
						Nome1.IsChecked = true;
					}

					if (inf2 == "Attività2")
					{
						Attività2.IsChecked = true;
					}
					else if (inf2 == "Luogo2")
					{
						Luogo2.IsChecked = true;
					}
					else if (inf2 == "Auto2")
					{
						Auto2.IsChecked = true;
					}
					else if (inf2 == "Nome2")
					{
						Nome2.IsChecked = true;
					}
				}
			}
			else
			{
				Luogo1.IsChecked = true;
				Auto2.IsChecked = true;
			}
		}

		private void Button_Clicked(object sender, EventArgs e)
		{
			UserDialogs.Instance.ShowLoading("Torno agli appuntamenti personali...");

			// SelectedItem is stored as an object, but the constructor casts it back to string, so
			// it must be a string or null.
			Application.Current.Properties["Campo1"] = Campo1.SelectedItem;

			Application.Current.Properties["Campo2"] = Campo2.SelectedItem;

			// This call is not awaited, so the handler returns while the loading dialog stays up.
			BackAsync();
		}

		private void ToolbarItem_Clicked(object sender, EventArgs e)
		{
			BackWithButton();
		}

		/// <summary>
		/// Navigates back without saving the pickers' selections.
		/// </summary>
		private void BackWithButton()
		{
			Application.Current.MainPage = new MasterMenu(ut, "Personale", username);
		}

		private async Task BackAsync()
		{
			// Keeps the loading dialog visible for one second before the page is replaced.
			await Task.Delay(1000);
			Application.Current.MainPage = new MasterMenu(ut, "Personale", username);
			UserDialogs.Instance.HideLoading();    
			DisplayAlert("Dettagli", "La modifica della visualizzazione dei dettagli nella vista è stata eseguita con successo", "ok");
		}
	}
}
