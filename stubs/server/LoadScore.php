Ana 1200
Beto 950
Caio 700
