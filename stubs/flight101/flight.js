// Stand-in script of the flight 101 site.
var flight = 101;
