create table Category_TBL (CatID integer primary key, Category text);
create table SubCat_TBL (SubCatId integer primary key, CatId integer, SubCategory text, SwapId integer);
