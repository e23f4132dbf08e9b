/*
 * Holds the numeric keys that select a report layout in each report area, one nested enum per
 * area. Some enums fix their values explicitly and out of order, while others count up from zero,
 * so a member's number need not match its position.
 */
namespace Misazo.MeldeVan.Reports.Constants {
	public class ReportNames {
		/// <summary>
		/// Here we assign the key value of the reports. The key value should be the
		/// same as displays in the report view.
		/// </summary>

		public enum AdditionReport {
			/// <summary>
			/// Values here are set explicitly and not in declaration order, and no member has the
			/// value 1.
			/// </summary>
			Calculation2 = 7,
			Behandlingoversikt = 2,
			Regular = 3,
			NsDeviation = 4,
			NsSpecification = 5,
			NsAnswer = 6,
			Behandlingskontroll = 0,
			/// <summary>
			/// Calculation is an alias of Calculation2, so both names carry the value 7, and they
			/// cannot both be case labels in one switch.
			/// </summary>
			Calculation = Calculation2,
			NoPriceAddition = 8
		}
		
		public enum BudgetReports {
			Custom = 0,
			ChapterSummary = 1,
			Calculation = 2,
			Notes = 3,
			Mva = 4,
			CalculationOld=5,
			Budget=6,
		}

		public enum IncomingInvoicesReports {
			
			/// <summary>
			/// Without explicit values these run from 0 to 5 in declaration order, so inserting a
			/// member shifts every later key.
			/// </summary>
			MottatteFakturaerPrProsjekt,
			MottatteFakturaerPrLeverandor,
			MottatteFakturaerPrRessursGruppe,
			MottatteFakturaerPrStedkode,
			MottatteFakturaerPrBestilling,
			MottatteFakturaerPrLeverandorOgBestilling
		}

		public enum InvoiceReport {
			AvdragsnotaMedKapittelsummer=00,
			AvdragsnotaLiggende=2,
			AvdragsnotaStaende=3,
			Avdragsnotaoversikt=4,
			AvdragsnotaLiggendeMedKunKapittelsummer=5,
			InterneMerknader=6,
			Tilleggsnota=9,
			TilleggsnotaMedTimeRapport=13,
			AvdragsnotaEnkel=14,
			OversiktPrEndringsmelding=16,
			OversiktPrTnota=17,
			Fakturaoversikt=18
		}

		public enum InvoicingPlan {
			Betalingsplan,
			Avdragsnota
		}

		public enum MachineRegistryReports {
			Machinelist,
			Pricelist
		}

		public enum Measurement {
			/// <summary>
			/// These two take 0 and 1 implicitly. The rest are explicit, which leaves 2 to 4
			/// unused.
			/// </summary>
			BehandlingsstatusMendgejusteringer,
			OkonomiskOversiktMendgejusteringer,
			History = 8,
			DelMalebrevPost = 5,
			DelMalebrevPostByPeriod = 6,
			InternalNotes = 7
		}

		public enum ResourceStatisticsReports {
			OversiktOverRessurserMedKostnadOgDB,
			OverskitOverRessurserMedDetaljer,
			KalkulerteKostnader,
			KalkulerteRessursforbruk,
			RessursforbrukKakulertVsForbrukt,
			OkonomiskStatusPrRessursgruppe,
			OverviewOfSubresources
		}

		public enum SubcontractingReport {
			Bestilling, 
			Evalueringsskjema,
			EvaluationChart,
			Foresporsel=04,
			Foresporselfortrykark,
			Mottattetilbud
		}

		public enum TimeRegistrationReports {
			TimelistWorkerWeek,
			TimelistWorkerMonth,
			TimelistMachineWeek,
			TimelistMachineMonth,
			TimeforbruksrapportTimer,
			TimeforbruksrapportKostnad,
			Punsjeliste,
			PunsjelistePrProsjekt,
			Regningsarbeid,
			Timerapport,
			Timeforbruk,
			PunsjelisteAnsattPrProsjekt
		}

		public enum WorkerReport {
			AddressList
		}
	}
}
