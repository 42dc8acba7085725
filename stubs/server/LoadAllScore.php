Ana 1200
Beto 950
Caio 700
Duda 400
Eli 150
