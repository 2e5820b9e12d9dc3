/*
 * Plain data holder for one cinema's details. cinemaMovieView matches its cinemaID against movie
 * rows to take each cinema's display name and logo.
 */
namespace mitaVo
{
    public class T_MAS_CINEMAS
    {
        public string ID { get; set; }
    	public int cinemaID { get; set;}
        public string cinemaName { get; set; }
        public string contactTelNo1 { get; set; }
        public string contactTelNo2 { get; set;}
        public string contactFaxNo { get; set;}
        public string location { get; set;}
        public string area { get; set; }
        public string cinemaLogoURL { get; set; }

    }
}
