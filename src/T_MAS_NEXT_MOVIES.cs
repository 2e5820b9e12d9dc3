/*
 * Same shape as T_MAS_CINEMA_MOVIES: one movie at one cinema, linked by cinemaID, with its info
 * text, trailer markup, ratings, image name, showtimes and booking URL as plain settable
 * properties.
 */
namespace mitaVo
{
    public class T_MAS_NEXT_MOVIES
    {
        public string ID { get; set; }
        public int movieID { get; set; }
        public string movieName { get; set; }
        public int cinemaID { get; set; }
        public string movieInfo { get; set; }
        public string movieTrailerIframe { get; set; }
        public string movieRating { get; set; }
        public int movieReviewRating { get; set; }
        public string movieImageURL { get; set; }
        public string showtimes { get; set; }
        public string movieMoreInfo { get; set; }
        public string movieBookingURL { get; set; }
    }
}
