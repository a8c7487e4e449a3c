-- 受款人群組：資料表與範例資料；範例資料只載入空的資料庫，重複載入不會改變已有的資料
CREATE TABLE IF NOT EXISTS tsbPayee (
    tsbPayeeNo   varchar(10)  PRIMARY KEY,
    tsbPayeeName varchar(100) NOT NULL,
    tsbPayeeKind char(1)      NOT NULL CHECK (tsbPayeeKind IN ('1', '2', '3'))
);

CREATE TABLE IF NOT EXISTS tsbPayeeGroupName (
    tsbPayeeGroupNo   varchar(10)  PRIMARY KEY,
    tsbPayeeGroupName varchar(100) NOT NULL
);

CREATE TABLE IF NOT EXISTS tsbPayeeGroupData (
    tsbPayeeNo      varchar(10) NOT NULL REFERENCES tsbPayee,
    tsbPayeeGroupNo varchar(10) NOT NULL REFERENCES tsbPayeeGroupName,
    tsbPayeeKind    char(1)     NOT NULL,
    PRIMARY KEY (tsbPayeeNo, tsbPayeeGroupNo, tsbPayeeKind)
);

DO $$
BEGIN
IF NOT EXISTS (SELECT 1 FROM tsbPayeeGroupName) THEN
    INSERT INTO tsbPayee VALUES
        ('P001', '臺北市立美術館', '1'),
        ('P002', '高雄市文化基金會', '1'),
        ('P003', '花蓮縣立文化中心', '1'),
        ('P004', '臺灣銀行營業部', '2'),
        ('P005', '土地銀行信託部', '2'),
        ('P006', '大同資訊股份有限公司', '3'),
        ('P007', '光華印刷有限公司', '3'),
        ('P008', '永豐文具行', '3');

    INSERT INTO tsbPayeeGroupName VALUES
        ('G01', '藝文補助單位'),
        ('G02', '轉撥銀行'),
        ('G03', '常用廠商');

    INSERT INTO tsbPayeeGroupData VALUES
        ('P001', 'G01', '1'),
        ('P002', 'G01', '1'),
        ('P004', 'G02', '2'),
        ('P005', 'G02', '2');
END IF;
END
$$;
