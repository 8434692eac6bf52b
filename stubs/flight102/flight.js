// Stand-in script of the flight 102 site.
var flight = 102;
